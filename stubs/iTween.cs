// Stand-in for the iTween tween plug-in, which no registry serves: only the calls the scripts
// make. As in iTween, a tween is a component on its object, so it runs on game time in the frame
// loop and goes with its object. There is no renderer: a fade only takes its time.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    Hashtable args;
    bool move;
    float elapsed;
    Vector3 from;

    public static Hashtable Hash(params object[] args)
    {
        Hashtable table = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2)
            table[args[i]] = args[i + 1];
        return table;
    }

    /// <summary>
    /// A punch is only seen on a screen, so it changes nothing here.
    /// </summary>
    public static void PunchScale(GameObject target, Hashtable args)
    {
    }

    /// <summary>
    /// Moves the target to the "x", "y" or "z" given, over "time" seconds after "delay".
    /// </summary>
    public static void MoveTo(GameObject target, Hashtable args)
    {
        Launch(target, args, true);
    }

    public static void FadeTo(GameObject target, Hashtable args)
    {
        Launch(target, args, false);
    }

    public static void FadeFrom(GameObject target, Hashtable args)
    {
        Launch(target, args, false);
    }

    static void Launch(GameObject target, Hashtable args, bool move)
    {
        iTween tween = (iTween)target.AddComponent(typeof(iTween));
        tween.args = args;
        tween.move = move;
    }

    float Get(string key, float otherwise)
    {
        return args.Contains(key) ? Convert.ToSingle(args[key]) : otherwise;
    }

    /// <summary>
    /// At the end the "onComplete" message, where one is named, goes to the object.
    /// </summary>
    public override void Update()
    {
        float delay = Get("delay", 0);
        float time = Get("time", 1);
        if (elapsed <= delay && elapsed + Time.deltaTime >= delay)
            from = transform.position;
        elapsed += Time.deltaTime;
        if (elapsed < delay)
            return;
        if (move)
        {
            float t = (elapsed - delay) / time;
            transform.position = new Vector3(Mathf.Lerp(from.x, Get("x", from.x), t), Mathf.Lerp(from.y, Get("y", from.y), t), Mathf.Lerp(from.z, Get("z", from.z), t));
        }
        if (elapsed - delay < time)
            return;
        if (args.Contains("onComplete"))
            gameObject.SendMessage((string)args["onComplete"]);
        Destroy(this);
    }
}
