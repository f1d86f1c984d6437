using UnityEngine;

public class GameManager : MonoBehaviour {
	public int i;
	public GameObject[] guns;
	public int total_gun=4;
	// Use this for initialization
	void Start () {
		i = 1;
		// Runs 1 through total_gun inclusive, so guns needs total_gun+1 entries; slot 0 is never
		// used.
		while (i <= total_gun) {
			if (PlayerPrefs.GetString("gun_stat")=="gun" +i) {
				guns [i].SetActive (true);
			} else {
				guns[i].SetActive(false);
			}
			i++;
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
