/*
 * Manages the magnet power-up, whose stock is saved under the boost key. Awake clears the shared
 * static flag, grants one charge on first launch and shows the count. A click spends one charge
 * and sets power to 1, which coin uses to pull coins and magnet_bar clears when its timer runs
 * out.
 */
using UnityEngine;

[System.Serializable]
public class magnet : MonoBehaviour
{
    [System.NonSerialized]
    public static int power;
    public float time;
    public magnet()
    {
    }
    static magnet()
    {
    }
    public virtual void Awake()
    {
        time = 0;
        power = 0;
        if (PlayerPrefs.GetInt("first3") != 1)
        {
            PlayerPrefs.SetInt("boost", 1);
            PlayerPrefs.SetInt("first3", 1);
        }
    GetComponent<TextMesh>().text = string.Empty + PlayerPrefs.GetInt("boost");
        Vector3 _position0 = transform.parent.position;
        _position0.x = 1.42f;
        transform.parent.position = _position0;
    }
    public virtual void OnMouseDown()
    {
        iTween.PunchScale(transform.parent.gameObject, iTween.Hash("x", 0.2f, "y", 0.2f));
        // A charge is spent only with stock left, no magnet already active and an unpaused game.
        if (PlayerPrefs.GetInt("boost") > 0 && power == 0 && Time.timeScale == 1)
        {
            PlayerPrefs.SetInt("boost", PlayerPrefs.GetInt("boost") - 1);
            GetComponent<TextMesh>().text = string.Empty + PlayerPrefs.GetInt("boost");
            power = 1;
        }
    }
    public virtual void Main()
    {
    }
}
