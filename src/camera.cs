/*
 * Sets time, screen orientation and camera aspect on wake, keeps this object's audio muted or at
 * half volume as sound1.sound says, and quits on Escape.
 */
using UnityEngine;
[System.Serializable]
public class camera : UnityEngine.MonoBehaviour
{

    public override void Awake()
    {

        if (sound1.sound == 0)
            audio.volume = 0;
        else
            audio.volume = 0.5f;

        // Time runs at normal speed from wake on, even if an earlier scene set it to 0.
        Time.timeScale = 1;
        Screen.orientation = ScreenOrientation.LandscapeRight;
        camera.aspect = 1.7066667f;
    }

    public override void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
            Application.Quit();

        // Rechecked every frame so a change to sound1.sound takes effect while the scene runs.
        if (sound1.sound == 0)
            audio.volume = 0;
        else
            audio.volume = 0.5f;
    }

}
