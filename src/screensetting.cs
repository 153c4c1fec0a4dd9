using UnityEngine;

public class screensetting : MonoBehaviour {
	// Use this for initialization
	void Start () {

		// Fixed 960 by 540 windowed resolution.
		Screen.SetResolution(960,540,false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
