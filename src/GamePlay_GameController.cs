/*
 * Runs one round: it tracks score from the player's height, paces the camera and theme through
 * messages, and handles game over and a two-press Escape quit. GameOver arrives by message from
 * the ball when it hits a Dead trigger; it stops scoring, saves the best score, and shows the
 * results panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class GamePlay_GameController : MonoBehaviour {
	public GameObject Playing;
	public GameObject GameOver_UI;
	public GameObject QuitGameUI;
	public Text GameOver_BestScore_Show;
	public Text GameOver_Score_Show;
	public Text Score_Show;
	public GameObject player;
	public GameObject ObstacleGenerator;
	public GameObject MyCamera;
	public GameObject ThemeController;
	public AudioSource DeadSound;

	/// <summary>
	/// Static, so it keeps counting rounds across scene reloads within one run.
	/// </summary>
	public static int count;

	private int Score;
	private bool isGameOver;
	private bool isQuitGame;

	void Start () {
		count++;
		MyGooglePlayServiceUtil.LogInGooglePlay ();
		SetInitial ();
	}

	void Update () {
		CheckQuitGame ();
	}

	void FixedUpdate () {
		CheckScore ();
	}

	void SetInitial () {
		Playing.SetActive (true);
		Playing.SendMessage ("RunAnimationStart");
		GameOver_UI.SetActive (false);
		QuitGameUI.SetActive (false);
	}

	void CheckQuitGame () {
		// This check must come before the one that opens the dialog; swapped, a single Escape
		// press would open it and then quit in the same frame.
		if (Input.GetKeyDown (KeyCode.Escape) && isQuitGame) {
			Application.Quit ();
		}
		if (Input.GetKeyDown (KeyCode.Escape) && isQuitGame == false) {
			isQuitGame = true;
			QuitGameUI.SetActive (true);
			QuitGameUI.SendMessage ("RunAnimationStart");
		}
	}

	public void CancelQuitGame () {
		isQuitGame = false;
		QuitGameUI.SetActive (false);
	}

	void CheckScore () {
		if (isGameOver) {
			return;
		}
		// Example: player y of -20 gives |-1 + -10| = 11; y of 2 gives 0.
		if (Score != (int)Mathf.Abs (-1 + player.transform.position.y / 2)) {
			Score = (int)Mathf.Abs (-1 + player.transform.position.y / 2);
			Score_Show.text = "SCORE : " + Score;
			MyGooglePlayServiceUtil.CheckAchievementOnPlay (Score);
			// Runs only when the score changes, so each multiple of 5 speeds the camera once and
			// each multiple of 50 advances the block color once.
			if (Score % 5 == 0 && Score != 0) {
				MyCamera.SendMessage ("SpeedUp");
			}
			if (Score % 50 == 0 && Score != 0) {
				ThemeController.SendMessage ("BlockLevelUp");
			}
		}
	}

	void GameOver () {
		DeadSound.Play ();
		Playing.SetActive (false);
		isGameOver = true;
		// Saves the best score before the text below reads it, so a new record shows at once.
		SetAllStatus ();
		Destroy (ObstacleGenerator);
		MyCamera.SendMessage ("SetStop");

		// On every third counted round an interstitial is shown, but only if an object named
		// AdmobInterstitial exists.
		if (count % 3 == 0 && GameObject.Find ("AdmobInterstitial")) {
			GameObject.Find ("AdmobInterstitial").SendMessage ("ShowAdsOnFail");
		}

		GameOver_UI.SetActive (true);
		GameOver_UI.SendMessage ("RunAnimationStart");
		GameOver_BestScore_Show.text = "BEST SCORE : " + PlayerPrefs.GetInt ("BestScore");
		GameOver_Score_Show.text = "SCORE : " + Score;

	}

	void SetAllStatus () {
		if (Score > PlayerPrefs.GetInt ("BestScore")) {
			PlayerPrefs.SetInt ("BestScore", Score);
		}

		MyGooglePlayServiceUtil.CheckAchievementUnlockCharacter ();
		MyGooglePlayServiceUtil.CheckAllAchievementAndLeaderBoard ();
	}
}
