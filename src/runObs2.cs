/*
 * Handles this obstacle being hit by the object named player. While Powern.power is nonzero the
 * hit scores 10, removes the obstacle and spawns two effect prefabs at its place; otherwise a life
 * is taken. At zero lives the run ends with time stopped and ScoreNew.dead set, and with lives
 * left the game scene reloads. Score, lives and the dead flag are statics read by other scripts.
 */
using UnityEngine;
[System.Serializable]
public class runObs2 : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject boom;
	public UnityEngine.GameObject boom2;

    public override void Awake()
    {
        // Volume is taken from sound1.sound once, on wake.
        if (sound1.sound == 0)
            audio.volume = 0;
        else
            audio.volume = 0.3f;

    }

    public override void OnCollisionEnter(UnityEngine.Collision collision)
    {

        if (collision.collider.name == "player")
        {
            if (Powern.power != 0)
            {
                ScoreNew.score = ScoreNew.score + 10;
                // Destruction is deferred to the end of the frame, so this object's position is
                // still read correctly below.
                UnityEngine.Object.Destroy(gameObject);
                UnityEngine.Object.Instantiate(boom, new UnityEngine.Vector3(transform.position.x,transform.position.y,transform.position.z), UnityEngine.Quaternion.Euler(new UnityEngine.Vector3(0, 0, 90)));
                UnityEngine.Object.Instantiate(boom2, new UnityEngine.Vector3(transform.position.x,transform.position.y,transform.position.z), UnityEngine.Quaternion.Euler(new UnityEngine.Vector3(0, 0, 90)));
                // The first object named "destroy(Clone)" found is removed after two seconds.
                UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("destroy(Clone)"), 2);

            }
            else
            {

                lives.currentlive = lives.currentlive - 1;

                if (lives.currentlive <= 0)
                {
                    // Adds one to the saved "finish" counter, which starts at 0 when unset.
                    PlayerPrefs.SetInt("finish", PlayerPrefs.GetInt("finish") + 1);

                    lives.newgame = 1;
                    ScoreNew.dead = 1;
                    UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("damage1"));
                    // Time stops here; pause2 refuses to resume while ScoreNew.dead is 1.
                    Time.timeScale = 0;

                }
                else
                {
                    lives.newgame = 0;

                    Application.LoadLevel("game");

                }

                // Runs whether or not lives remain: the player is put back at a fixed height and
                // the hit sound plays.
                Vector3 playerPos = GameObject.Find("player").transform.position;
                playerPos.y = -1.772107f;
                GameObject.Find("player").transform.position = playerPos;

                audio.Play();

            }
        }
    }
}
