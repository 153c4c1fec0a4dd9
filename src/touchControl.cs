using UnityEngine;

public class touchControl : MonoBehaviour {
	move Move;

	// Use this for initialization
	void Start () {
	// Takes the first move component found; nothing happens if none exists when it starts.
	Move = GameObject.FindObjectOfType<move>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	/// <summary>
	/// UI button handlers forwarding to the player, the same as the arrow keys.
	/// </summary>
	public void RightArrow(){
		Move.rightArrow ();
	}

	public void Jump(){
		Move.jump ();
	}

	public void Unpress(){
		Move.unPressArrow ();
	}



}
