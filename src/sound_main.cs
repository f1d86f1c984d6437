/*
 * Plays this object's audio at half volume or muted per sound1.sound, fixes camera aspect and
 * orientation on wake, and returns to the menu scene on Escape.
 */
using UnityEngine;
[System.Serializable]
public class sound_main : UnityEngine.MonoBehaviour
{

    public override void Awake()
    {

        if (sound1.sound == 0)
            audio.volume = 0;
        else
            audio.volume = 0.5f;
        camera.aspect = 1.7066667f;
        Screen.orientation = ScreenOrientation.LandscapeRight;
    }

    public override void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
            Application.LoadLevel("menu");

        // Checked each frame so toggling sound takes effect at once.
        if (sound1.sound == 0)
            audio.volume = 0;
        else
            audio.volume = 0.5f;
    }

}
