/*
 * On Awake, when timeScale is exactly 1, tweens four named cloud objects over 2.5 seconds with an
 * overshooting ease: two move vertically and two sideways.
 */
using UnityEngine;

[System.Serializable]
public class Hnadle : MonoBehaviour
{
    public float speed;
    public Hnadle()
    {
    }
    public virtual void Awake()
    {
        speed = 2.5f;
        // When the game is paused or slowed, the clouds stay where the scene placed them.
        if (Time.timeScale == 1)
        {
            iTween.MoveTo(GameObject.Find("cloud1"), iTween.Hash("y", -15, "time", speed, "easeType", "easeInOutBack"));
            iTween.MoveTo(GameObject.Find("cloud2"), iTween.Hash("y", 10, "time", speed, "easeType", "easeInOutBack"));
            iTween.MoveTo(GameObject.Find("cloud3"), iTween.Hash("x", -10, "time", speed, "easeType", "easeInOutBack"));
            iTween.MoveTo(GameObject.Find("cloud4"), iTween.Hash("x", 10, "time", speed, "easeType", "easeInOutBack"));
        }
    }
    public virtual void Main()
    {
    }
}
