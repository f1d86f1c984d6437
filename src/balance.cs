/*
 * Every frame, shows the saved coin balance from PlayerPrefs, padded with a space on each side.
 */
using UnityEngine;

[System.Serializable]
public class balance : MonoBehaviour
{
    public balance()
    {
    }
    public virtual void Start()
    {
    }
    public virtual void Update()
    {
        GetComponent<TextMesh>().text = " " + PlayerPrefs.GetInt("coins") + " ";
    }
    public virtual void Main()
    {
    }
}
