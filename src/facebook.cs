/*
 * Builds a Facebook feed-dialog share link and opens it when this object is clicked. In the game
 * and game2 scenes the description quotes the current ScoreNew.points; in any other scene it
 * quotes the saved high score. The static fields hold the link parts, and on each click
 * Description and then shareUrl are rebuilt from them before spaces are encoded and the URL is
 * opened.
 */
using UnityEngine;
[System.Serializable]
public class facebook : UnityEngine.MonoBehaviour
{
	[System.NonSerialized]
	public static float y;
	[System.NonSerialized]
	public static string AppId="YOUR_FACEBOOK_APP_ID";
	[System.NonSerialized]
	public static string Link="https://play.google.com/store/apps/details?id=com.example.runnergame";
	[System.NonSerialized]
	public static string ImageLink="https://images.example/share.png";
	[System.NonSerialized]
	public static string Name="T-rex Run 2";
	[System.NonSerialized]
	public static string Caption=" ";
	/// <summary>
	/// Built once, from ScoreNew.points as it was when the class first loaded; OnMouseDown rebuilds it
	/// before each share.
	/// </summary>
	[System.NonSerialized]
	public static string Description="Hey i have scored " + ScoreNew.points + " in T-rex Run 2.Click here to get it on your andoid.";
	/// <summary>
	/// Assembled once at class load from the fields above; Description already has its value here
	/// because static initializers run top to bottom.
	/// </summary>
	[System.NonSerialized]
	public static string shareUrl="https://www.facebook.com/dialog/feed?_path=feed&app_id=YOUR_FACEBOOK_APP_ID&link=" + Link + "&picture=" + ImageLink + "&name=" + Name + "&caption=" + Caption + "&description=" + Description + "&redirect_uri=https%3A%2F%2Fwww.facebook.com";

    public override void Start()
    {

    }

    public override void Update()
    {

    }

    public override void OnMouseDown()
    {
        iTween.PunchScale(gameObject, iTween.Hash("x", 0.1f, "y", 0.1f));
        // The scene name decides which figure is shared: game and game2 use the run's score.
        if(Application.loadedLevelName=="game" || Application.loadedLevelName=="game2"){
        facebook.Description="Hey i have scored " + ScoreNew.points + " in T-rex Run 2.Click here to get it on your andoid.";
		
		// Description must be reassigned before this line, since the URL takes its value at the
		// moment it is built.
		facebook.shareUrl = "https://www.facebook.com/dialog/feed?_path=feed&app_id=YOUR_FACEBOOK_APP_ID&link=" + Link + "&picture=" + ImageLink + "&name=" + Name + "&caption=" + Caption + "&description=" + Description + "&redirect_uri=https%3A%2F%2Fwww.facebook.com";

			// Spaces are encoded as %20 before the URL opens.
			facebook.shareUrl = facebook.shareUrl.Replace(" ", "%20");
			
		Application.OpenURL(facebook.shareUrl);
		}
		else
		{
			// Outside the game scenes the saved "high" value is shared; PlayerPrefs.GetInt gives 0
			// if it was never saved.
			facebook.Description="Hey my highscore is " + PlayerPrefs.GetInt("high") + " in T-rex Run 2.Click here to get it on your andoid.";
		
		facebook.shareUrl = "https://www.facebook.com/dialog/feed?_path=feed&app_id=YOUR_FACEBOOK_APP_ID&link=" + Link + "&picture=" + ImageLink + "&name=" + Name + "&caption=" + Caption + "&description=" + Description + "&redirect_uri=https%3A%2F%2Fwww.facebook.com";

			facebook.shareUrl = facebook.shareUrl.Replace(" ", "%20");
			
		Application.OpenURL(facebook.shareUrl);
		}
    }

}
