/*
 * Runs a help button: a click sets the shared help.pressed flag, which helpmove reads. Once the
 * button reaches y 0.1, it starts a looping pulse a single time.
 */
using UnityEngine;

[System.Serializable]
public class help : MonoBehaviour
{
    [System.NonSerialized]
    public static int pressed;
    public int flag;
    public help()
    {
    }
    static help()
    {
    }
    public virtual void Start()
    {
        flag = 0;
        pressed = 0;
    }
    public virtual void Update()
    {
        // This uses exact float equality, so the pulse starts only if the position lands exactly
        // on 0.1.
        if (transform.position.y == 0.1f && flag == 0)
        {
            iTween.PunchScale(gameObject, iTween.Hash("x", 0.1f, "y", 0.1f, "time", 1, "easeType", "easeInOutBack", "LoopType", "loop", "delay", 1));
            flag = 1;
        }
    }
    public virtual void OnMouseDown()
    {
        iTween.PunchScale(gameObject, iTween.Hash("x", 0.1f, "y", 0.1f));
        pressed = 1;
    }
    public virtual void Main()
    {
    }
}
