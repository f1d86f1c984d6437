/*
 * Works as a button that loads the store2 scene when clicked. When it sits at exactly y -0.13, it
 * starts a looping pulse, and the flag keeps that from restarting every frame.
 */
using UnityEngine;

[System.Serializable]
public class next : MonoBehaviour
{
    public int flag;
    public next()
    {
    }
    public virtual void Start()
    {
        flag = 0;
    }
    public virtual void Update()
    {
        if (transform.position.y == -0.13f && flag == 0)
        {
            iTween.PunchScale(gameObject, iTween.Hash("x", 0.1f, "y", 0.1f, "time", 1, "easeType", "easeInOutBack", "LoopType", "loop", "delay", 1));
            flag = 1;
        }
    }
    public virtual void OnMouseDown()
    {
        Application.LoadLevel("store2");
    }
    public virtual void Main()
    {
    }
}
