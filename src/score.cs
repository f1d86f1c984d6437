/*
 * Tracks the score text and life icons for a run. Start sets life to 3 plus up to 2 extra from the
 * saved "life" value, removes unused icons and, when time runs, moves up to two saved lives into
 * bonus. Update draws the score and removes icons as life and bonus fall. Once life is below 0,
 * OnGUI banks the points into saved coins once, shows the final score, stops time and sets crush.
 */
using UnityEngine;
[System.Serializable]
public class score : UnityEngine.MonoBehaviour
{
	[System.NonSerialized]
	public static int points=0;
	[System.NonSerialized]
	public static int crush=0;
	[System.NonSerialized]
	public static int life=0;
	[System.NonSerialized]
	public static int bonus;
	public int update=0;
	public int flag=0;

    public override void Start()
    {
        points = 0;
        update = 0;
        crush = 0;
        flag = 0;

        // Example: saved life 5 gives 5, saved 1 gives 4, saved 0 gives 3.
        life = 3;
        if (PlayerPrefs.GetInt("life") >= 2)
            life += 2;
        else if (PlayerPrefs.GetInt("life") == 1)
            life += 1;

        if (life == 3)
        {

            UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("damage4"));
            UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("life4"));
            UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("life5"));
            UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("damage5"));
        }
        else if (life == 4)
        {

            UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("life5"));
            UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("damage5"));
        }
        // Each check moves one saved life into bonus; saved 1 gives bonus 1 and leaves 0, saved 3
        // gives bonus 2 and leaves 1.
        if (Time.timeScale == 1)
        {
            bonus = 0;

            if (PlayerPrefs.GetInt("life") >= 1)
            {
                bonus += 1;
                PlayerPrefs.SetInt("life", PlayerPrefs.GetInt("life") - 1);
            }
            if (PlayerPrefs.GetInt("life") >= 1)
            {
                bonus += 1;
                PlayerPrefs.SetInt("life", PlayerPrefs.GetInt("life") - 1);
            }
        }

        // Blanks the object named score; OnGUI writes the final points there later.
        UnityEngine.GameObject.Find("score").GetComponent<TextMesh>().text = " ";
    }

    public override void Update()
    {
        GetComponent<TextMesh>().text = "Score: " + points;

        // Any exception from these removals is caught and ignored, and the score text above is
        // already set by then.
        try
        {
            if (life <= 2)
                UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("life1"));
            if (life <= 1)
                UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("life2"));
            if (life <= 0)
                UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("life3"));
            // Bonus icons are only cleared while time runs, so they stay in place during a pause.
            if (Time.timeScale == 1)
            {
                if (bonus <= 0)
                    UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("life4"));
                if (bonus <= 1)
                    UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("life5"));
            }
        }
        catch (System.Exception  )
        {
        }


    }

    public override void OnGUI()
    {

        // The end block runs only once life is below 0; at exactly 0 Update just removes the last
        // icon.
        if (score.life < 0)
        {
            // The update counter makes the score bank into "coins" only once, even though OnGUI
            // runs many times per frame.
            if (update == 0)
            {
                update = update + 1;
                PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") + score.points);
            }


            // flag makes the final score text get written once, like update does for the coins.
            if (flag == 0)
            {
                flag = flag + 1;
                UnityEngine.GameObject.Find("score").GetComponent<TextMesh>().text = "" + score.points;
            }

            Time.timeScale = 0;
            crush = 1;
        }
    }
}
