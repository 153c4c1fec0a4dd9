/*
 * Patrols objek between x 23.91 and 35.85 at speed 2, reversing past either bound.
 */
using UnityEngine;

public class snailMove : MonoBehaviour {
	public GameObject objek;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// Heading left keeps a positive x scale, the reverse of the rhinoceros scripts' mirroring.
		if (objek.transform.position.x > 35.85) {
						objek.GetComponent<Rigidbody2D> ().velocity = new Vector2 (-2, 0);
						objek.transform.localScale = new Vector3 (3.167593f, 3.167593f);
				}

		// Heading right negates the x scale.
		if (objek.transform.position.x < 23.91) {
						objek.GetComponent<Rigidbody2D> ().velocity = new Vector2 (2, 0);
						objek.transform.localScale = new Vector3 (-3.167593f, 3.1675937f);
				}

		}

}
