using UnityEngine;
[System.Serializable]
public class pause2 : UnityEngine.MonoBehaviour
{
	[System.NonSerialized]
	public static int resume=1;

    /// <summary>
    /// Both the static constructor and Start reset resume to 0, so the initializer of 1 never
    /// lasts.
    /// </summary>
    static pause2()
    {
        resume = 0;
    }

    public override void Start()
    {
        resume = 0;
        UnityEngine.Vector3 ownPos = this.transform.position;
        ownPos.y = 10;
        transform.position = ownPos;

    }

    public override void Update()
    {
        // A pause request from pause is taken once: time stops and this button comes on screen at
        // the pause button's height.
        if (pause.request == 1)
        {
            pause.request = 0;
            Time.timeScale = 0;
            UnityEngine.Vector3 ownPos = this.transform.position;
            ownPos.y = 4.82f;
            transform.position = ownPos;
        }
    }

    public override void OnMouseDown()
    {
        // Resuming needs time stopped and the run not over; ScoreNew.dead is 1 after the last
        // life.
        if (Input.GetMouseButtonDown(0) && Time.timeScale == 0 && ScoreNew.dead != 1)
        {


            resume = 1;

            UnityEngine.Vector3 ownPos = this.transform.position;
            ownPos.y = 10;
            transform.position = ownPos;
        }
    }

}
