/*
 * Holds the shared sound flag, set to 1 when the class loads; other scripts mute at 0.
 */
using System;


[Serializable]
public class sound1 : UnityEngine.MonoBehaviour
{
	[NonSerialized]
	public static int sound;

    static sound1()
    {
        sound = 1;
    }



}
