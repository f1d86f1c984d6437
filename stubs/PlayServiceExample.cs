// Stand-in for the Play Games plug-in's component. No sign-in or leaderboard server is rebuilt:
// a submission is only logged, and a connect request is answered as connected.
using UnityEngine;

public class PlayServiceExample : MonoBehaviour
{
    /// <summary>
    /// Submits the saved best score.
    /// </summary>
    public static void submitScore()
    {
        Debug.Log("score submitted: " + PlayerPrefs.GetInt("high"));
    }

    void ConnectToPlaySertivce()
    {
        Debug.Log("Play Games connected");
        gameObject.SendMessage("PlayerConnectd");
    }
}
