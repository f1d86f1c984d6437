/*
 * Marks a gun as equipped when clicked, saving the choice in PlayerPrefs and starting only that
 * gun's animation. Each other gun is reset to "equip", with its animation stopped and rotation
 * restored.
 */
using UnityEngine;

public class equipment : MonoBehaviour {
	int i;
	int total_gun=4;
	// Use this for initialization
	void Start () {
		if (PlayerPrefs.GetString ("gun_stat") == transform.name) {
			string part1=transform.name;
			// Reads the fourth character as the gun number, so "gun3" gives 3; only single digits
			// work.
			int no= int.Parse(part1.Substring(3,1));
			GameObject.Find("gun"+no+"_stat").GetComponent<TextMesh>().text="equipped";
			GameObject.Find(""+no).GetComponent<Animator>().enabled=true;
		}
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
		void OnMouseDown(){
		string part1=transform.name;
		int no= int.Parse(part1.Substring(3,1));
		GameObject.Find("gun"+no+"_stat").GetComponent<TextMesh>().text="equipped";
		PlayerPrefs.SetString("gun_stat","gun"+no);
		i = 1;
		while (i <= total_gun) {
			if (i != no) {
				GameObject.Find("gun"+i+"_stat").GetComponent<TextMesh>().text="equip";
				GameObject.Find(""+i).GetComponent<Animator>().enabled=false;
				// Turns stopped models back to a fixed 90-degree yaw.
				GameObject.Find(""+i).transform.eulerAngles=new Vector3(0,90,0);
			}
			else
			{
				GameObject.Find(""+i).GetComponent<Animator>().enabled=true;
			}
			i++;
		}
	}
}
