using UnityEngine;
[System.Serializable]
public class pause : UnityEngine.MonoBehaviour
{
	[System.NonSerialized]
	public static int request=0;

    static pause()
    {
        request = 0;
    }

    /// <summary>
    /// request is cleared on each scene start; while start.pressed is 1 the button is placed at its
    /// on-screen height.
    /// </summary>
    public override void Start()
    {
        request = 0;

        if (start.pressed == 1)
        {
            UnityEngine.Vector3 ownPos = this.transform.position;
            ownPos.y = 4.82f;
            transform.position = ownPos;


        }
    }

    public override void Update()
    {
        // A resume request from pause2 is taken once: time runs again and the button comes back.
        if (pause2.resume == 1)
        {
            pause2.resume = 0;
            Time.timeScale = 1;
            UnityEngine.Vector3 ownPos = this.transform.position;
            ownPos.y = 4.82f;
            transform.position = ownPos;
        }
    }

    public override void OnMouseDown()
    {
        // Pausing is only possible while time runs; request tells other scripts a pause was asked
        // for, and the button is hidden.
        if (Input.GetMouseButtonDown(0) && Time.timeScale == 1)
        {


            request = 1;

            UnityEngine.Vector3 ownPos = this.transform.position;
            ownPos.y = 10;
            transform.position = ownPos;
        }
    }

}
