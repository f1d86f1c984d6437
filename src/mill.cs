/*
 * Scrolls this object downward at a rate tied to ScoreNew.speed, wraps it 30 units up once it
 * falls to -11, and publishes its height in the static millpos each frame.
 */
using UnityEngine;
[System.Serializable]
public class mill : UnityEngine.MonoBehaviour
{
	[System.NonSerialized]
	public static float millpos;

    public override void Start()
    {
        iTween.FadeFrom(gameObject, iTween.Hash("alpha", 0.2f, "time", 1));

    }

    public override void Update()
    {

        // millpos holds the height from before this frame's wrap and move.
        millpos = transform.position.y;

        if (!(transform.position.y > -11))
        {
            Vector3 wrappedPos = this.transform.position;
            wrappedPos.y += 30;
            transform.position = wrappedPos;
        }
        // Lerp gives y − 50·(speed + 0.002)·Δt; with speed 0.1 that is about 5.1 units per second.
        transform.position = new Vector3(-0.25f, Mathf.Lerp(transform.position.y, transform.position.y - 50, (ScoreNew.speed + 0.002f) * Time.deltaTime), 0);

    }

}
