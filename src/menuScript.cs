/*
 * Handles menu buttons. They swap the main and mode panels, load scenes by name or for the two
 * endless modes, open the store page or a given URL, and show the leaderboard UI.
 */
using UnityEngine;

public class menuScript : MonoBehaviour 
{
	public GameObject MainScreen;
	public GameObject ModeScreen;
	
	public void changeLevel(string levelName)
	{
		Application.LoadLevel(levelName);
	}
	
	public void openURL (string URL){
		Application.OpenURL(URL);
	}
	
	public void rateUS(string APPURL)
	{
		Application.OpenURL(APPURL);
	}

	public void leaderBoardBtn(){
		AppAdvisory.social.LeaderboardManager.ShowLeaderboardUI ();
	}
	public void rateUsBtn(){
		Application.OpenURL("market://details?id=com.valnorex.endlesshockey");
	}
	public void moreAppsBtn(){
		Application.OpenURL("https://play.google.com/store/apps/dev?id=0000000000000000000");
	}


	/// <summary>
	/// These two methods mirror each other, so after either one exactly one panel is active.
	/// </summary>
	public void OnPlayBtn(){
		MainScreen.SetActive (false);
		ModeScreen.SetActive (true);
	}

	public void OnBackBtn(){
		ModeScreen.SetActive (false);
		MainScreen.SetActive (true);
	}

	public void OnEndlessHockeyBtn(){
		Application.LoadLevel ("Endless Hockey");
	}

	public void OnEndlessShotoutBtn(){
		Application.LoadLevel ("Endless Shootout");
	}
}
