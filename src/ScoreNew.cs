/*
 * Keeps the score in statics shared with other scripts. On each frame that is unpaused while the
 * player is alive, it adds 0.08, shows the whole part and raises the shared scroll speed by 0.002
 * per 50 points. It vibrates once after death when sound is on.
 */
using UnityEngine;

[System.Serializable]
public class ScoreNew : MonoBehaviour
{
    [System.NonSerialized]
    public static float score;
    [System.NonSerialized]
    public static int points;
    [System.NonSerialized]
    public static int dead;
    public int d;
    public int flag;
    [System.NonSerialized]
    public static float speed;
    [System.NonSerialized]
    public static float speed2;
    public ScoreNew()
    {
    }
    public virtual void Start()
    {
        // The score carries over unless current lives still equal the maximum.
        if (lives.max == lives.currentlive)
            score = 0;
        dead = 0;
        flag = 0;
    GetComponent<TextMesh>().text = string.Empty + score;
        speed = 0.018f;
    }
    public virtual void Update()
    {
        if (dead == 1 && sound1.sound == 1 && flag == 0)
        {
            flag = 1;
            Handheld.Vibrate();
        }
        if (Time.timeScale != 0 && dead != 1)
        {
            score += 0.08f;
            points = (int)score;
        GetComponent<TextMesh>().text = string.Empty + points;
            // Speed steps up every 50 points: at points = 120, d = 3 and speed = 0.018 + 0.006 =
            // 0.024.
            d = points / 50 + 1;
            speed = 0.018f + d * 0.002f;
        }
    }
    public virtual void Main()
    {
    }
}
