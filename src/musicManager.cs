using UnityEngine;

public class musicManager : MonoBehaviour {
	public AudioSource soundtrek;

	// Use this for initialization
	void Start () {
		// Keeps the soundtrack object alive across level loads so music does not restart.
		DontDestroyOnLoad (soundtrek);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
