/*
 * On start, fades this object in from an alpha of 0.2 over one second.
 */
using UnityEngine;
[System.Serializable]
public class about : UnityEngine.MonoBehaviour
{

    public override void Start()
    {
        iTween.FadeFrom(gameObject, iTween.Hash("alpha", 0.2f, "time", 1));

    }

    public override void Update()
    {

    }

}
