using UnityEngine;

public class loadLevel17 : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Only the object named exactly "pangolin" triggers the switch; renaming it in the scene
	/// breaks this.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other)
	{
		if (other.gameObject.name == "pangolin")
		{
			Application.LoadLevel(18);
		}
		
	}
}
