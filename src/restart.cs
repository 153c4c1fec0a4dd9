using UnityEngine;

public class restart : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown ()
		{
			// Restarting always returns to build index 3.
			Application.LoadLevel (3);
		}
}
