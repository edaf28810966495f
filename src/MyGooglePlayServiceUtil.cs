/*
 * Wraps Google Play Games sign-in, achievements and the leaderboard through Unity's Social API.
 * isLoggedIn is set only inside authentication callbacks, and the reporting methods do nothing
 * while it is false. Because authentication is asynchronous, reports made right after
 * LogInGooglePlay may be skipped until the callback succeeds.
 */
using UnityEngine;

public class MyGooglePlayServiceUtil : MonoBehaviour{
	private static bool isLoggedIn;

	private static string leaderBoard = "YOUR_LEADERBOARD_ID";
	private static string Get50Points = "YOUR_ACHIEVEMENT_GET_50_POINTS_ID";
	private static string Get100Points = "YOUR_ACHIEVEMENT_GET_100_POINTS_ID";
	private static string Get200Points = "YOUR_ACHIEVEMENT_GET_200_POINTS_ID";
	private static string Get300Points = "YOUR_ACHIEVEMENT_GET_300_POINTS_ID";
	private static string Get500Points = "YOUR_ACHIEVEMENT_GET_500_POINTS_ID";
	private static string Get1000Points = "YOUR_ACHIEVEMENT_GET_1000_POINTS_ID";
	private static string Play10Games = "YOUR_ACHIEVEMENT_PLAY_10_GAMES_ID";
	private static string Play50Games = "YOUR_ACHIEVEMENT_PLAY_50_GAMES_ID";
	private static string Play100Games = "YOUR_ACHIEVEMENT_PLAY_100_GAMES_ID";
	private static string Play500Games = "YOUR_ACHIEVEMENT_PLAY_500_GAMES_ID";
	private static string GetFirstCharacter = "YOUR_ACHIEVEMENT_GET_FIRST_CHARACTER_ID";
	private static string Get5Characters = "YOUR_ACHIEVEMENT_GET_5_CHARACTERS_ID";
	private static string Get11Characters = "YOUR_ACHIEVEMENT_GET_11_CHARACTERS_ID";

	public static void LogInGooglePlay () {
		// Activation makes the Google Play platform the backend for Social calls.
		GooglePlayGames.PlayGamesPlatform.Activate ();
		Social.localUser.Authenticate ((bool success) => {
			if (success) {
				isLoggedIn = true;
			} else {
				isLoggedIn = false;
			}
		});

	}

	/// <summary>
	/// Only exact matches report, so a score that moves past 50 between two checks never hits the
	/// 50 case.
	/// </summary>
	public static void CheckAchievementOnPlay (int score) {
		if (isLoggedIn) {
			if (score == 50) {
				// Progress 100 marks the achievement fully complete; the result callback is
				// ignored.
				Social.ReportProgress (Get50Points, 100, (bool successScore) => {
				});
			}

			if (score == 100) {
				Social.ReportProgress (Get100Points, 100, (bool successScore) => {
				});
			}

			if (score == 200) {
				Social.ReportProgress (Get200Points, 100, (bool successScore) => {
				});
			}

			if (score == 300) {
				Social.ReportProgress (Get300Points, 100, (bool successScore) => {
				});
			}

			if (score == 500) {
				Social.ReportProgress (Get500Points, 100, (bool successScore) => {
				});
			}

			if (score == 1000) {
				Social.ReportProgress (Get1000Points, 100, (bool successScore) => {
				});
			}
		}
	}

	public static void CheckAchievementUnlockCharacter () {
		if (isLoggedIn) {			
			int lastCharacterNumber = 12;
			int countNumber = 0;
			// Checks keys Monster1 through Monster11, eleven in all, counting those stored as 1.
			for (int i = 1; i < lastCharacterNumber; i++) {
				if (PlayerPrefs.GetInt ("Monster" + i) == 1) {
					countNumber++;
				}
			}

			// Tiers are independent, so 5 unlocked characters reports both the first and the 5
			// achievements.
			if (countNumber >= 1) {
				Social.ReportProgress (GetFirstCharacter, 100, (bool successScore) => {
				});
			}

			if (countNumber >= 5) {
				Social.ReportProgress (Get5Characters, 100, (bool successScore) => {
				});
			}

			if (countNumber >= 11) {
				Social.ReportProgress (Get11Characters, 100, (bool successScore) => {
				});
			}
		}
	}

	public static void CheckAllAchievementAndLeaderBoard () {
		if (isLoggedIn) {
			// Submits the stored best score, not the score of this round.
			Social.ReportScore (PlayerPrefs.GetInt ("BestScore"), leaderBoard, (bool success) => {
			});
		}
	}

	public static void ShowAchievements () {
        GooglePlayGames.PlayGamesPlatform.Activate ();
		// Signs in again on each call, then opens the achievements UI only on success.
		Social.localUser.Authenticate ((bool success) => {
			if (success) {
				isLoggedIn = true;
				Social.ShowAchievementsUI ();
			} else {
				isLoggedIn = false;
			}
		});
	}

	public static void ShowLeaderboard () {
        GooglePlayGames.PlayGamesPlatform.Activate ();
		// Same flow as ShowAchievements, but opens the leaderboard UI.
		Social.localUser.Authenticate ((bool success) => {
			if (success) {
				isLoggedIn = true;
				Social.ShowLeaderboardUI ();
			} else {
				isLoggedIn = false;
			}
		});
	}
}
