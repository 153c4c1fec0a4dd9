/*
 * Patrols objek between x 27.27 and 39.42 at speed 4, reversing past either bound.
 */
using UnityEngine;

public class rhinocerosMove : MonoBehaviour {
	public GameObject objek;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// Past 39.42 it heads left, mirrored by a negative x scale.
		if (objek.transform.position.x > 39.42) {
						objek.GetComponent<Rigidbody2D> ().velocity = new Vector2 (-4, 0);
						objek.transform.localScale = new Vector3 (-0.4040206f, 0.4040206f);
				}

		// Below 27.27 it heads right, unmirrored.
		if (objek.transform.position.x < 27.27f) {
						objek.GetComponent<Rigidbody2D> ().velocity = new Vector2 (4, 0);
						objek.transform.localScale = new Vector3 (0.4040206f, 0.4040206F);
				}
	}
}
