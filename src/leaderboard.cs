/*
 * On click, briefly punches the object's scale and then submits the score.
 */
using UnityEngine;

public class leaderboard : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

	void OnMouseDown(){
		iTween.PunchScale (gameObject, iTween.Hash ("x", .1, "y", .1));
		PlayServiceExample.submitScore ();
	}
}
