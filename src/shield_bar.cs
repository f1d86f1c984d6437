using UnityEngine;
[System.Serializable]
public class shield_bar : UnityEngine.MonoBehaviour
{
	public float y;

    /// <summary>
    /// The bar, "bar4" and "time2" start off screen until a shield is active.
    /// </summary>
    public override void Start()
    {
        UnityEngine.Vector3 ownPos = this.transform.position;
        {
            int hiddenX = 10;
            Vector3 newPos = ownPos;
            newPos.x = hiddenX;
            transform.position = newPos;
        }
        {
            int barX = 10;
            UnityEngine.Vector3 barPos = UnityEngine.GameObject.Find("bar4").transform.position;
            barPos.x = barX;
            UnityEngine.GameObject.Find("bar4").transform.position = barPos;
        }
        {
            int timeY = -8;
            Vector3 timePos = GameObject.Find("time2").transform.position;
            timePos.y = timeY;
            GameObject.Find("time2").transform.position = timePos;
        }
    }

    public override void Update()
    {
        // While the shield is on, the bar is moved on screen and sinks 0.04 units per second as
        // the timer.
        if (shieldn.power != 0)
        {

            // y is sampled before this frame's drop, so the end test lags one frame.
            y = transform.position.y;

            UnityEngine.Vector3 ownPos = this.transform.position;
            {
                float shownX = -1.43f;
                Vector3 newPos = ownPos;
                newPos.x = shownX;
                transform.position = newPos;
            }
            {
                float barX = -1.43f;
                UnityEngine.Vector3 barPos = UnityEngine.GameObject.Find("bar4").transform.position;
                barPos.x = barX;
                UnityEngine.GameObject.Find("bar4").transform.position = barPos;
            }
            {
                float timeY = -4.1f;
                Vector3 timePos = GameObject.Find("time2").transform.position;
                timePos.y = timeY;
                GameObject.Find("time2").transform.position = timePos;
            }

            {
                // Going from the reset height of -4.67 to the limit of -5.4 takes 0.73 / 0.04,
                // about 18 seconds of game time.
                float loweredY = this.transform.position.y - 0.04f * Time.deltaTime;
                Vector3 loweredPos = this.transform.position;
                loweredPos.y = loweredY;
                this.transform.position = loweredPos;

                // When the timer runs out, the shield switches off and the bar is reset to its
                // start height and moved off screen for the next use.
                if (!(y > -5.4f))
                {

                    shieldn.power = 0;
                    UnityEngine.Vector3 endPos = this.transform.position;
                    {
                        int hiddenX = 10;
                        Vector3 newPos = endPos;
                        newPos.x = hiddenX;
                        transform.position = newPos;
                    }
                    UnityEngine.Vector3 resetPos = this.transform.position;
                    {
                        float startY = -4.67f;
                        Vector3 newPos = resetPos;
                        newPos.y = startY;
                        transform.position = newPos;
                    }
                    {
                        int barX = 10;
                        UnityEngine.Vector3 barPos = UnityEngine.GameObject.Find("bar4").transform.position;
                        barPos.x = barX;
                        UnityEngine.GameObject.Find("bar4").transform.position = barPos;
                    }
                    {
                        int timeY = -8;
                        Vector3 timePos = GameObject.Find("time2").transform.position;
                        timePos.y = timeY;
                        GameObject.Find("time2").transform.position = timePos;
                    }
                }
            }
        }
    }
}
