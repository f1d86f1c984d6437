/*
 * A shield button whose text shows the saved shield count. On first launch one shield is granted;
 * a click while time runs and no shield is active spends one and sets power, which shield_bar
 * watches and later clears.
 */
using UnityEngine;
[System.Serializable]
public class shieldn : UnityEngine.MonoBehaviour
{
	[System.NonSerialized]
	public static int power=0;
	public float time=0;

    static shieldn()
    {
        power = 0;
    }

    public override void Awake()
    {
        time = 0;
        power = 0;
        // first2 marks that the free shield was given, so it is granted once per saved data.
        if (PlayerPrefs.GetInt("first2") != 1)
        {
            PlayerPrefs.SetInt("shield", 1);
            PlayerPrefs.SetInt("first2", 1);
        }

        GetComponent<TextMesh>().text = "" + PlayerPrefs.GetInt("shield");

        Vector3 parentPos = transform.parent.position;
        parentPos.x = -1.61f;
        transform.parent.position = parentPos;


    }

    public override void OnMouseDown()
    {
        // The punch plays on every click, even when no shield is spent.
        iTween.PunchScale(transform.parent.gameObject, iTween.Hash("x", 0.2f, "y", 0.2f));

        if (PlayerPrefs.GetInt("shield") > 0 && power == 0 && Time.timeScale == 1)
        {
            PlayerPrefs.SetInt("shield", PlayerPrefs.GetInt("shield") - 1);
            GetComponent<TextMesh>().text = "" + PlayerPrefs.GetInt("shield");
            power = 1;
        }


    }

}
