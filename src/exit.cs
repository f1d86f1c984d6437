/*
 * Quits the application when this object is clicked, and starts a looping punch-scale pulse once
 * the object sits exactly at a height of 3.86.
 */
using UnityEngine;
[System.Serializable]
public class exit : UnityEngine.MonoBehaviour
{
	public int flag=0;

    public override void Start()
    {
        flag = 0;

    }

    public override void Update()
    {
        // Exact float match: the pulse starts only if y equals 3.86f, and flag keeps it from
        // starting again.
        if (transform.position.y == 3.86f && flag == 0)
        {
            iTween.PunchScale(gameObject, iTween.Hash("x", 0.1f, "y", 0.1f, "time", 1, "easeType", "easeInOutBack", "LoopType", "loop", "delay", 1.3f));
            flag = 1;
        }

    }

    public override void OnMouseDown()
    {

        Application.Quit();

    }

}
