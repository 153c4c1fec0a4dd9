using UnityEngine;
using System.Collections;

public class start : MonoBehaviour{
		public GameObject play;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}



		void OnMouseDown(){
				play.GetComponent<Animator> ().SetBool ("go", true);
				// The 1.5 second wait lets the "go" animation play before scene 1 loads.
				StartCoroutine (delay());
		}

		IEnumerator delay()
		{
			yield return new WaitForSeconds(1.5f);
			Application.LoadLevel (1);
		}
	
			
}
