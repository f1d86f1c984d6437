/*
 * A button that pulses in a loop and, when clicked, sets a shared pressed flag and loads the menu
 * scene.
 */
using UnityEngine;
[System.Serializable]
public class main_menu : UnityEngine.MonoBehaviour
{
	[System.NonSerialized]
	public static int pressed=0;

    public override void Start()
    {
        pressed = 0;

        iTween.PunchScale(gameObject, iTween.Hash("x", 0.1f, "y", 0.1f, "time", 1, "easeType", "easeInOutBack", "LoopType", "loop", "delay", 1));

    }

    public override void OnMouseDown()
    {
        // pressed is static and stays 1 after the load; play reads it to keep time running.
        pressed = 1;
        Application.LoadLevel("menu");
        Time.timeScale = 1;
    }

}
