using UnityEngine;
[System.Serializable]
public class start : UnityEngine.MonoBehaviour
{
	[System.NonSerialized]
	public static int pressed=0;

    static start()
    {
        pressed = 0;
    }

    public override void Start()
    {
        // pressed is cleared again on every scene start, so pause only sees 1 right after this
        // button.
        pressed = 0;
    }

    public override void OnMouseDown()
    {
        iTween.PunchScale(gameObject, iTween.Hash("x", 0.1f, "y", 0.1f));
        Time.timeScale = 1;
        pressed = 1;
        // The upper bound is exclusive, giving 1 to 3, so "loading2" comes up one time in three.
        int random = UnityEngine.Random.Range(1, 4);
        if (random == 3)
            Application.LoadLevel("loading2");
        else
            Application.LoadLevel("game");
    }

}
