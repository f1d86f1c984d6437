/*
 * Moves and collects a spawned coin. It falls each frame, is pulled toward the player while the
 * magnet is active, and is destroyed below y -8. Any collision adds a saved coin and 5 score,
 * spawns the boom2 effect and removes the coin.
 */
using UnityEngine;

[System.Serializable]
public class coin : MonoBehaviour
{
    public GameObject player;
    public GameObject boom2;
    public coin()
    {
    }
    public virtual void Awake()
    {
        player = GameObject.Find("player");
    }
    public virtual void Update()
    {
        if (!(transform.position.y > -8))
            Destroy(gameObject);
        if (magnet.power != 0)
            if (!(transform.position.y > 1.3f))
            {
                transform.position = new Vector3(Mathf.Lerp(transform.position.x, player.transform.position.x + 1.3f, 8 * Time.deltaTime), Mathf.Lerp(transform.position.y, player.transform.position.y - 0.73f, 8 * Time.deltaTime), Mathf.Lerp(transform.position.z, player.transform.position.z, 8 * Time.deltaTime));
                return;
            }
        // The Lerp toward a point 50 units lower moves the fraction t = (speed + 0.08) * deltaTime
        // of that gap. For example, speed 0.02 at 50 fps gives t = 0.002, about 0.1 units a frame.
        transform.position = new Vector3(transform.position.x, Mathf.Lerp(transform.position.y, transform.position.y - 50, (ScoreNew.speed + 0.08f) * Time.deltaTime), -11.68939f);
    }
    public virtual void OnCollisionEnter(Collision collision)
    {
        PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") + 1);
        ScoreNew.score += 5;
        Instantiate(boom2, new Vector3(transform.position.x, transform.position.y, transform.position.z), Quaternion.Euler(new Vector3(0, 0, 90)));
        Destroy(gameObject);
    }
    public virtual void Main()
    {
    }
}
