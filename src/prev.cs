/*
 * A button that loads the store scene when clicked and starts a looping pulse once it stands
 * exactly at y = -0.13.
 */
using UnityEngine;
[System.Serializable]
public class prev : UnityEngine.MonoBehaviour
{
	public int flag = 0;


    public override void Start()
    {
        flag = 0;
    }

    public override void Update()
    {
        // flag stops the looping tween from being started again each frame.
        if (transform.position.y == -0.13f && flag == 0)
        {
            iTween.PunchScale(gameObject, iTween.Hash("x", 0.1f, "y", 0.1f, "time", 1, "easeType", "easeInOutBack", "LoopType", "loop", "delay", 1));
            flag = 1;
        }

    }

    public override void OnMouseDown()
    {
        Application.LoadLevel("store");

    }

}
