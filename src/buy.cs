/*
 * Serves as a store button shared by two objects and told apart by object name. Buyshield sells
 * one shield for 150 coins and Buypower one power charge for 200, so a click buys at most one
 * item. Every frame, it refreshes the matching remaining count in a child TextMesh.
 */
using UnityEngine;

[System.Serializable]
public class buy : MonoBehaviour
{
    public buy()
    {
    }
    public virtual void Start()
    {
    }
    public virtual void Update()
    {
        if (transform.name == "Buyshield")
            transform.FindChild("shield_remain").GetComponent<TextMesh>().text = "Shield Remain: " + PlayerPrefs.GetInt("shield");
        else
            if (transform.name == "Buypower")
                transform.FindChild("power_remain").GetComponent<TextMesh>().text = "Power Remain: " + PlayerPrefs.GetInt("power");
    }
    public virtual void OnMouseDown()
    {
        // A click with too few coins changes nothing.
        if (transform.name == "Buyshield" && PlayerPrefs.GetInt("coins") >= 150)
        {
            PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - 150);
            PlayerPrefs.SetInt("shield", PlayerPrefs.GetInt("shield") + 1);
        }
        if (transform.name == "Buypower" && PlayerPrefs.GetInt("coins") >= 200)
        {
            PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - 200);
            PlayerPrefs.SetInt("power", PlayerPrefs.GetInt("power") + 1);
        }
    }
    public virtual void Main()
    {
    }
}
