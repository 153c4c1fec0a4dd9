using UnityEngine;

public class star : MonoBehaviour {
	public int pointsToPlus;
	public AudioSource ring;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter2D(Collider2D other)
	{
		// Destroying the star prevents the points being added twice.
		if (other.name == "pangolin") {
			ring.Play();

			scoreManageer.AddPoints (pointsToPlus);

			Destroy (this.gameObject);
		}
	}
}
