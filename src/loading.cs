/*
 * Loads the game scene on the first frame this scene updates.
 */
using UnityEngine;
[System.Serializable]
public class loading : UnityEngine.MonoBehaviour
{

    public override void Start()
    {

    }

    public override void Update()
    {
        Application.LoadLevel("game");
    }

}
