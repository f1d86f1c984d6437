/*
 * Plays sounds for the player. Awake caches the Animator and mutes or unmutes the AudioSource from
 * the shared sound1.sound flag, and each collision with a spawned coin plays the coin clip once.
 */
using UnityEngine;

[System.Serializable]
public class Dianosor : MonoBehaviour
{
    public Vector3 localPosition;
    public float pos;
    public float click;
    float lastclick;
    public Animator animator;
    [System.NonSerialized]
    public static float x;
    [System.NonSerialized]
    public static float y;
    public AudioClip jump;
    public AudioClip coin;
    public Dianosor()
    {
        pos = 1;
    }
    public virtual void Awake()
    {
    animator = GetComponent<Animator>();
        if (sound1.sound == 0)
            audio.volume = 0f;
        else
            audio.volume = 1f;
    }
    public virtual void OnCollisionEnter(Collision collision)
    {
    // Instantiated copies get a (Clone) suffix, so this matches spawned coins by their exact
    // object name.
    if (collision.collider.name == "coin(Clone)")
            audio.PlayOneShot(this.coin);
    }
    public virtual void Main()
    {
    }
}
