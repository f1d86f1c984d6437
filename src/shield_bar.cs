/*
 * Shows a shrinking shield bar while shieldn.power is on. Start parks this object and bar4 off
 * screen at x = 10 and time2 at y = -8. Each frame with power on, all three are brought on screen
 * and this object slides down; once its height reaches -5.4, power is cleared and all three are
 * parked again, with this object reset to y = -4.67.
 */
using UnityEngine;
[System.Serializable]
public class shield_bar : UnityEngine.MonoBehaviour
{
	public float y;

    public override void Start()
    {
        UnityEngine.Vector3 ownPos = this.transform.position;
        ownPos.x = 10;
        transform.position = ownPos;
        UnityEngine.Vector3 barPos = UnityEngine.GameObject.Find("bar4").transform.position;
        barPos.x = 10;
        UnityEngine.GameObject.Find("bar4").transform.position = barPos;
        Vector3 timePos = GameObject.Find("time2").transform.position;
        timePos.y = -8;
        GameObject.Find("time2").transform.position = timePos;
    }

    public override void Update()
    {
        if (shieldn.power != 0)
        {

            // y is read before this frame's move, so the end check lags one frame behind the
            // position.
            y = transform.position.y;

            UnityEngine.Vector3 ownPos = this.transform.position;
            ownPos.x = -1.43f;
            transform.position = ownPos;
            UnityEngine.Vector3 barPos = UnityEngine.GameObject.Find("bar4").transform.position;
            barPos.x = -1.43f;
            UnityEngine.GameObject.Find("bar4").transform.position = barPos;
            Vector3 timePos = GameObject.Find("time2").transform.position;
            timePos.y = -4.1f;
            GameObject.Find("time2").transform.position = timePos;

            Vector3 loweredPos = this.transform.position;
            // Descends 0.04 units per second; from -4.67 to -5.4 is 0.73 units, about 18 seconds.
            loweredPos.y -= 0.04f * Time.deltaTime;
            this.transform.position = loweredPos;

            if (!(y > -5.4f))
            {

                // Clearing power lets shieldn accept another click.
                shieldn.power = 0;
                ownPos = this.transform.position;
                ownPos.x = 10;
                transform.position = ownPos;
                ownPos = this.transform.position;
                // Back at the starting height so the next shield runs the full length.
                ownPos.y = -4.67f;
                transform.position = ownPos;
                barPos = UnityEngine.GameObject.Find("bar4").transform.position;
                barPos.x = 10;
                UnityEngine.GameObject.Find("bar4").transform.position = barPos;
                timePos = GameObject.Find("time2").transform.position;
                timePos.y = -8;
                GameObject.Find("time2").transform.position = timePos;
            }
        }
    }
}
