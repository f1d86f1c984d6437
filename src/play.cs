/*
 * A menu button that loads the loading scene when clicked, starts a looping pulse once it sits at
 * one of two exact heights, and keeps time at normal speed after the main-menu button was pressed.
 */
using UnityEngine;
[System.Serializable]
public class play : UnityEngine.MonoBehaviour
{
	public int flag=0;

    public override void Start()
    {
        flag = 0;

    }

    public override void Update()
    {
        // main_menu.pressed is static, so a press made in an earlier scene still applies here.
        if (main_menu.pressed == 1)
            Time.timeScale = 1;

        // flag lets only one of the two branches start the pulse, once per scene load.
        if (transform.position.y == 1.89f && flag == 0)
        {
            iTween.PunchScale(gameObject, iTween.Hash("x", 0.1f, "y", 0.1f, "time", 1, "easeType", "easeInOutBack", "LoopType", "loop", "delay", 1));
            flag = 1;
        }
        else if (transform.position.y == 2.01f && flag == 0)
        {
            iTween.PunchScale(gameObject, iTween.Hash("x", 0.1f, "y", 0.1f, "time", 1, "easeType", "easeInOutBack", "LoopType", "loop", "delay", 1));
            flag = 1;
        }
    }

    public override void OnMouseDown()
    {

        Application.LoadLevel("loading");

    }

}
