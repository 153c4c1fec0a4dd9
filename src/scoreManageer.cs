using UnityEngine;
using UnityEngine.UI;

public class scoreManageer : MonoBehaviour {
	public static int score;
	Text text;
	// Use this for initialization
	void Start () {
		text = GetComponent<Text> ();
		// Score is static, so it is reset here whenever a scene with this component starts.
		score = 0;
	}
	
	// Update is called once per frame
	void Update () {
		// Redrawn every frame so points added through the static method appear at once.
		text.text = "" + score;
	}

		public static void AddPoints(int pointsToPlus) {
				score += pointsToPlus;
		
		}
}
