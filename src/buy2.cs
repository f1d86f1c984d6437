/*
 * Serves as a store button shared by two objects and told apart by object name. Buymag sells one
 * magnet charge, saved under boost, for 100 coins, and Buylife sells one life for 200. Every
 * frame, it refreshes the matching remaining count in a child TextMesh.
 */
using UnityEngine;

[System.Serializable]
public class buy2 : MonoBehaviour
{
    public buy2()
    {
    }
    public virtual void Start()
    {
    }
    public virtual void Update()
    {
        if (transform.name == "Buymag")
            transform.FindChild("boost_remain").GetComponent<TextMesh>().text = "Magnet Remain: " + PlayerPrefs.GetInt("boost");
        else
            if (transform.name == "Buylife")
                transform.FindChild("life_remain").GetComponent<TextMesh>().text = "Life Remain: " + PlayerPrefs.GetInt("life");
    }
    public virtual void OnMouseDown()
    {
        if (transform.name == "Buymag" && PlayerPrefs.GetInt("coins") >= 100)
        {
            PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - 100);
            PlayerPrefs.SetInt("boost", PlayerPrefs.GetInt("boost") + 1);
        }
        // lives.Awake draws on these saved lives when it sets up the life count.
        if (transform.name == "Buylife" && PlayerPrefs.GetInt("coins") >= 200)
        {
            PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - 200);
            PlayerPrefs.SetInt("life", PlayerPrefs.GetInt("life") + 1);
        }
    }
    public virtual void Main()
    {
    }
}
