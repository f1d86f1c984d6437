/*
 * Scrolls the object down each frame, faster as ScoreNew.speed rises, and lifts it 24 units at -11
 * (so -11 becomes 13), looping it.
 */
using UnityEngine;

[System.Serializable]
public class tread : MonoBehaviour {
	public tread () {}

	public void Start () {
	}
	
	public void Update () {
		if(transform.position.y <= -11){
			var wrappedPos = transform.position;
			wrappedPos.y += 24;
			transform.position = wrappedPos;
		}
		// Lerping toward y-50 moves it 50*(speed+0.2)*deltaTime per frame, while x and z stay
		// pinned.
		transform.position = new Vector3(2.87f, Mathf.Lerp(transform.position.y, transform.position.y - 50, (ScoreNew.speed + 0.2f) * Time.deltaTime), -12.04f);
	}
}
