/*
 * Runs the same patrol as snailMove, but between x 10.29 and 15.16 at speed 2.
 */
using UnityEngine;

public class snailMove2 : MonoBehaviour {
	public GameObject objek;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// Past 15.16 it heads left with a positive x scale.
		if (objek.transform.position.x > 15.16f) {
						objek.GetComponent<Rigidbody2D> ().velocity = new Vector2 (-2, 0);
						objek.transform.localScale = new Vector3 (3.167593f, 3.167593f);
				}
		
		// Below 10.29 it heads right, mirrored.
		if (objek.transform.position.x < 10.29f) {
						objek.GetComponent<Rigidbody2D> ().velocity = new Vector2 (2, 0);
						objek.transform.localScale = new Vector3 (-3.167593f, 3.1675937f);
				}
		
		}
}
