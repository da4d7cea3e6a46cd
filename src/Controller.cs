/*
 * Tracks the score, the best score and the pause menu for two endless modes, chosen by
 * Endless_Hockey_mode. In hockey mode the score is recounted every physics step from objects
 * tagged Enemy. In shootout mode it lives in a static field and is shown on load. Half a second
 * after Start, updateScore compares the score with the mode's stored best in PlayerPrefs, and
 * saves and reports it to the leaderboard only when it is higher. Pause state is held in the
 * static isGamePause together with Time.timeScale, and the resume, restart and menu buttons each
 * restore both.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using AppAdvisory.social;


public class Controller : MonoBehaviour
{
	public Text ScoreTxt,bestScoreTxt;
	public bool Endless_Hockey_mode;
	public static int score;
	public static int bestScore;
	public GameObject pauseScreen;
	public static bool isGamePause;

	void Start(){
		if (Endless_Hockey_mode) {
			bestScoreTxt.text = "Best Score : " + PlayerPrefs.GetInt ("Endless_Hockey_best_score", 0);
			ScoreTxt.text = "Score : " + 0;
		} else {
			bestScore = PlayerPrefs.GetInt ("Endless_Shootout_best_score", 0);
			bestScoreTxt.text = "Best Score : " + bestScore;
			// Score is static, so in shootout it keeps its value across the reloads of a run and is shown
			// as is.
			ScoreTxt.text = "Score : " + score;
		}
		AppAdvisory.SharingSystem.VSSHARE.DOHideScreenshotIcon ();
		StartCoroutine (waitForScoreUpdate (0.5f));
		ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.Default);
	}

	/// <summary>
	/// In hockey mode the score is the number of live Enemy objects, so it falls again when enemies
	/// are destroyed.
	/// </summary>
	void FixedUpdate(){
		if (Endless_Hockey_mode) {
			score = GameObject.FindGameObjectsWithTag ("Enemy").Length;
			ScoreTxt.text = "Score : " + score;
		}
	}

	IEnumerator waitForScoreUpdate (float time) {
		yield return new WaitForSeconds(time);
		updateScore (score);
	}

	/// <summary>
	/// The parameter hides the static score field. For example, with a stored best of 7, a score of
	/// 9 saves and reports 9, while a score of 7 changes nothing because the test is strict.
	/// </summary>
	public void updateScore(int score){
		if (Endless_Hockey_mode) {
			if (score > PlayerPrefs.GetInt ("Endless_Hockey_best_score", 0)) {
				PlayerPrefs.SetInt ("Endless_Hockey_best_score", score);
				bestScoreTxt.text = "Best Score : " + score;
				LeaderboardManager.ReportScore (Constants.endless_hockey_leaderboard, score);
			}
		} else {
			ScoreTxt.text = "Score : " + score;
			if (score > PlayerPrefs.GetInt ("Endless_Shootout_best_score", 0)) {
				PlayerPrefs.SetInt ("Endless_Shootout_best_score", score);
				bestScoreTxt.text = "Best Score : " + score;
				LeaderboardManager.ReportScore (Constants.endless_shootout_leaderboard, score);
			}
		}
	}

	public void checkOneHit(){
		GameObject.FindGameObjectWithTag ("Player").GetComponent<player>().SetState(false);
	}

	public void showAd(){
		ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.Default);
	}

	public void onCameraBtn(){
		AppAdvisory.SharingSystem.VSSHARE.DOTakeScreenShot ();
	}

	public void onResumeBtn(){
		pauseScreen.SetActive (false);
		isGamePause = false;
		Time.timeScale = 1;
	}

	public void onRestartBtn(){
		// The pause flag, the time scale and the score are static and outlive the scene, so clear
		// them before reloading.
		isGamePause = false;
		Time.timeScale = 1;
		score = 0;
		Application.LoadLevel (Application.loadedLevel);
	}

	public void onMenuBtn(){
		isGamePause = false;
		Time.timeScale = 1;
		score = 0;
		Application.LoadLevel (0);
	}

	public void onPauseBtn(){
		pauseScreen.SetActive (true);
		if (AppAdvisory.SharingSystem.VSSHARE.haveScreenshotAvailable) {
			AppAdvisory.SharingSystem.VSSHARE.DOOpenScreenshotButton ();
		}
		isGamePause = true;
		// A time scale of 0 stops FixedUpdate and scaled waits such as WaitForSeconds, so the
		// score is neither recounted nor updated while the game is paused.
		Time.timeScale = 0;
	}
}
