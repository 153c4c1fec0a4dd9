/*
 * Patrols objek between x 104 and 146 at speed 6, reversing past either bound and mirroring the
 * sprite by negating its x scale.
 */
using UnityEngine;

public class rhinocerosEnemyController : MonoBehaviour {
	public GameObject objek;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if (objek.transform.position.x > 146) {
						objek.GetComponent<Rigidbody2D> ().velocity = new Vector2 (-6, 0);
						objek.transform.localScale = new Vector3 (-0.4040206f, 0.4040206f);
				}

		// Between the bounds neither branch runs, so this script leaves the velocity unchanged.
		if (objek.transform.position.x < 104 ) {
						objek.GetComponent<Rigidbody2D> ().velocity = new Vector2 (6, 0);
						objek.transform.localScale = new Vector3 (0.4040206f, 0.4040206F);
				}
	}
}
