/*
 * Manages a power-up whose stock is saved under the power key. Awake clears the shared static
 * flag, grants one charge on first launch and shows the count. A click spends one charge and sets
 * power to 1, which power_bar clears when its timer runs out.
 */
using UnityEngine;

[System.Serializable]
public class Powern : MonoBehaviour
{
    [System.NonSerialized]
    public static int power;
    public float time;
    public Powern()
    {
    }
    static Powern()
    {
    }
    public virtual void Awake()
    {
        time = 0;
        power = 0;
        if (PlayerPrefs.GetInt("first") != 1)
        {
            PlayerPrefs.SetInt("power", 1);
            PlayerPrefs.SetInt("first", 1);
        }
    GetComponent<TextMesh>().text = string.Empty + PlayerPrefs.GetInt("power");
        Vector3 _position0 = transform.parent.position;
        _position0.x = -0.14f;
        transform.parent.position = _position0;
    }
    public virtual void OnMouseDown()
    {
        iTween.PunchScale(transform.parent.gameObject, iTween.Hash("x", 0.2f, "y", 0.2f));
        // A charge is spent only with stock left, no power already active and an unpaused game.
        if (PlayerPrefs.GetInt("power") > 0 && power == 0 && Time.timeScale == 1)
        {
            PlayerPrefs.SetInt("power", PlayerPrefs.GetInt("power") - 1);
            GetComponent<TextMesh>().text = string.Empty + PlayerPrefs.GetInt("power");
            power = 1;
        }
    }
    public virtual void Main()
    {
    }
}
