/*
 * Opens the app's store page when clicked and starts a looping pulse once the button sits exactly
 * at y = 1.89.
 */
using UnityEngine;
[System.Serializable]
public class rate : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Set to 1 after the pulse starts so it starts once; Start does not reset it.
	/// </summary>
	public int flag = 0;


    public override void Start()
    {

    }

    public override void Update()
    {
        if (transform.position.y == 1.89f && flag == 0)
        {
            iTween.PunchScale(gameObject, iTween.Hash("x", 0.1f, "y", 0.1f, "time", 1, "easeType", "easeInOutBack", "LoopType", "loop", "delay", 1.3f));
            flag = 1;
        }

    }

    public override void OnMouseDown()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.runnergame");

    }

}
