/*
 * Fades its object out over 2.4 seconds and destroys it when the fade completes. Each frame, it
 * also slides the object left by a ScoreNew.speed-scaled fraction of 50 units and pins its z.
 */
using UnityEngine;

[System.Serializable]
public class destroy2 : MonoBehaviour
{
    public destroy2()
    {
    }
    public virtual void Start()
    {
    iTween.FadeTo(gameObject, iTween.Hash("alpha", 0, "time", 2.4f, "onComplete", "onComplete"));
    }
    public virtual void Update()
    {
        transform.position = new Vector3(Mathf.Lerp(transform.position.x, transform.position.x - 50, ScoreNew.speed * Time.deltaTime), transform.position.y, -11.68939f);
    }
    public virtual void onComplete()
    {
        Destroy(gameObject);
    }
    public virtual void Main()
    {
    }
}
