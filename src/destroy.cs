/*
 * Fades its object to transparent over 0.6 seconds on Start, and the iTween onComplete callback
 * then destroys it.
 */
using UnityEngine;

[System.Serializable]
public class destroy : MonoBehaviour
{
    public destroy()
    {
    }
    public virtual void Start()
    {
    iTween.FadeTo(gameObject, iTween.Hash("alpha", 0, "time", 0.6f, "onComplete", "onComplete"));
    }
    public virtual void Update()
    {
    }
    public virtual void onComplete()
    {
        Destroy(gameObject);
    }
    public virtual void Main()
    {
    }
}
