using UnityEngine;
[System.Serializable]
public class pause : UnityEngine.MonoBehaviour
{
	[System.NonSerialized]
	public static int c=0;

    static pause()
    {
        c = 0;
    }

    /// <summary>
    /// c is cleared on each scene start; while start.e is 1 the button is placed at its on-screen
    /// height.
    /// </summary>
    public override void Start()
    {
        c = 0;

        if (start.e == 1)
        {
            UnityEngine.Vector3 ownPos = this.transform.position;
            ownPos.y = 4.82f;
            transform.position = ownPos;


        }
    }

    public override void Update()
    {
        // A resume request from pause2 is taken once: time runs again and the button comes back.
        if (pause2.pause == 1)
        {
            pause2.pause = 0;
            Time.timeScale = 1;
            UnityEngine.Vector3 ownPos = this.transform.position;
            ownPos.y = 4.82f;
            transform.position = ownPos;
        }
    }

    public override void OnMouseDown()
    {
        // Pausing is only possible while time runs; c tells other scripts a pause was asked for,
        // and the button is hidden.
        if (Input.GetMouseButtonDown(0) && Time.timeScale == 1)
        {


            c = 1;

            UnityEngine.Vector3 ownPos = this.transform.position;
            ownPos.y = 10;
            transform.position = ownPos;
        }
    }

}
