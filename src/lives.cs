/*
 * While currentlive is 0, sets the life count from saved extra lives: with 2 or more saved, it
 * takes 2 for a total of 4; otherwise it adds all saved lives to a base of 2. It then destroys the
 * damage markers above the current count.
 */
using UnityEngine;

[System.Serializable]
public class lives : MonoBehaviour
{
    [System.NonSerialized]
    public static int currentlive;
    [System.NonSerialized]
    public static int max;
    public int i;
    public lives()
    {
    }
    [System.NonSerialized]
    public static int newgame = 1;
    public virtual void Awake()
    {
        if (currentlive == 0)
            if (PlayerPrefs.GetInt("life") >= 2)
            {
                currentlive = 4;
                max = currentlive;
                PlayerPrefs.SetInt("life", PlayerPrefs.GetInt("life") - 2);
            }
            else
            {
                currentlive = PlayerPrefs.GetInt("life") + 2;
                PlayerPrefs.SetInt("life", 0);
                max = currentlive;
            }
        i = 3;
        // For currentlive 3, only damage3 is destroyed; for 4, none are.
        for (; i > currentlive - 1; i--) Destroy(GameObject.Find("damage" + i));
    }
    public virtual void Update()
    {
    }
    public virtual void Main()
    {
    }
}
