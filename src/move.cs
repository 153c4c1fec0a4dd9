/*
 * Each frame the camera tracks the player and ground contact is sampled; belokkanan, set by the
 * arrow keys or by touchControl, then picks the speed, animation and background scroll.
 */
using UnityEngine;

public class move : MonoBehaviour {

	public bool belokkanan;
	public bool Tanah = true;
	public Camera maincam;
	public GameObject background;
	public Collider2D colid;
	public LayerMask grounglayer;
	public GameObject pangolin;
	public AudioSource flap;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	// The camera leads this object by 4.2 on x and keeps its own y and z.
	maincam.transform.position = new Vector3 (this.transform.position.x + 4.2F, maincam.transform.position.y, maincam.transform.position.z);

		// Sampled before input so that jump() sees this frame's ground contact.
		Tanah = Physics2D.IsTouchingLayers (colid.GetComponent<Collider2D> (), grounglayer);


		if (Input.GetKeyDown (KeyCode.RightArrow)) {
				rightArrow ();
		}

		if (Input.GetKeyUp (KeyCode.RightArrow)) {
						unPressArrow ();
				}

		if (Input.GetKeyDown(KeyCode.UpArrow ))
		{
			jump();
		}
		
		// Moves forward at 7 and keeps the vertical speed, while the background scrolls at 4.
		if (belokkanan)
		{
			pangolin.GetComponent<Rigidbody2D> ().velocity = new Vector2 (7, this.GetComponent<Rigidbody2D>().velocity.y);
			pangolin.GetComponent<Animator>().SetBool("run", true);
			background.GetComponent<Rigidbody2D> ().velocity = new Vector2 (4, 0);
		}
			
		if (!belokkanan)
		{
			pangolin.GetComponent<Rigidbody2D> ().velocity = new Vector2 (0, this.GetComponent<Rigidbody2D>().velocity.y);
			pangolin.GetComponent<Animator>().SetBool("run", false);
			background.GetComponent<Rigidbody2D> ().velocity = new Vector2 (0, 0);
		}
	    
		// Overrides the stop case, so the run animation plays in mid-air.
		if (!Tanah) {
			pangolin.GetComponent<Animator>().SetBool("run", true);
		}

		}

		public void rightArrow(){
		belokkanan = true;
	     }

			public void unPressArrow()

	{
		belokkanan = false;
			}

	public void jump() {
		// The sound plays on every press, but only a grounded press sets the upward speed to 7.
		flap.Play ();
		if (Tanah) {
		this.GetComponent<Rigidbody2D> ().velocity = new Vector2 (this.GetComponent<Rigidbody2D> ().velocity.x, 7);
						}
	}
}
