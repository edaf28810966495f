// The falling-ball game (scene GamePlay): a test for each thing it offers, then the rules they rest on.
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The base constructor runs before this one, so every case starts GamePlay on freshly reset
/// statics and an empty data folder.
/// </summary>
public class GamePlayTests : GameTest {
	public GamePlayTests () { Start ("GamePlay"); }

	/// <summary>
	/// Both are looked up on each access, so after the ball is destroyed Ball reads null.
	/// </summary>
	static GameObject Ball { get { return Find ("MetalBall"); } }
	static GameObject DeadZone { get { return Find ("DeadZone"); } }

	void Die () {
		// The ball is placed 1 unit above the dead zone and falls in within 0.1 seconds; with the
		// dead zone at y = -5 the command is "move MetalBall 0 -4 0". The invariant culture keeps
		// the decimal point a dot.
		Do ("move MetalBall 0 " + (DeadZone.transform.position.y + 1).ToString (System.Globalization.CultureInfo.InvariantCulture) + " 0", "wait 0.1");
	}

	[Fact]
	public void TheBallLandsOnABlockWithOneHitAndTiltSteersItIntoAGap () {
		Do ("wait 2");
		float y = Ball.transform.position.y;
		// After 2 seconds the ball rests on a block: no vertical speed, exactly one hit effect and
		// the hit sound playing.
		Assert.Equal (0, Ball.GetComponent<Rigidbody> ().velocity.y);
		Assert.Single (Runtime.Objects (), g => g.name == "HitEffect(Clone)");
		Assert.True (Ball.GetComponent<MetalBallController> ().hitSound.isPlaying);
		// The row just under the ball sits 0.75 below it; Single throws if none or more than one
		// row lies within 0.01 of that height.
		GameObject row = Runtime.Objects ().Single (g => g.name.StartsWith ("ObstacleRow") && System.Math.Abs (g.transform.position.y - (y - 0.75f)) < 0.01f);
		// A row named Left is tilted to -0.1, any other to 0.1, then level again; the ball must
		// end 2.5 to 3.5 from x = 0 and over 1 unit lower.
		Do (row.name.Contains ("Left") ? "tilt -0.1" : "tilt 0.1", "wait 1", "tilt 0", "wait 0.5");
		Assert.InRange (System.Math.Abs (Ball.transform.position.x), 2.5f, 3.5f);
		Assert.True (Ball.transform.position.y < y - 1);
	}

	[Fact]
	public void ATouchedBallItemFliesToTheScoreSpotAndGoes () {
		GameObject item = Runtime.Objects ().First (g => g.name == "BallItem");
		Vector3 start = item.transform.position;
		// The ball is moved onto the item's own position so it touches it; the item must then rise
		// and, 3 seconds later, compare equal to null as destroyed.
		Do ("move MetalBall " + string.Join (" ", new[] { start.x, start.y, start.z }.Select (v => v.ToString (System.Globalization.CultureInfo.InvariantCulture))), "wait 0.1");
		Assert.True (item.transform.position.y > start.y);
		Do ("wait 3");
		Assert.True (item == null);
	}

	[Fact]
	public void ScoreFromDepthSpeedsTheCameraAndChangesTheBlockColour () {
		GamePlay_ThemeController theme = Find<GamePlay_ThemeController> ("ThemeController");
		// At y = -9 the score label reads 5 and the camera speed has passed 1; at y = -98 the
		// first level colour must differ from the base in its blue part.
		Do ("move MetalBall 0 -9 0", "wait 0.1");
		Assert.Equal ("SCORE : 5", TextOf ("Score"));
		Assert.True (Find<MyCameraMove> ("Main Camera").speed > 1);
		Do ("move MetalBall 0 -98 0", "wait 1");
		Assert.NotEqual (theme.Block_Lv [0].color.b, theme.Block_Base.color.b);
	}

	[Fact]
	public void RowsAreMadeAheadOfTheBallAndRemovedBehind () {
		// After 4 seconds rows exist below the ball, none remain above the Remover plus 1, and the
		// lowest lies at or below -24.
		Do ("wait 4");
		var rows = Runtime.Objects ().Where (g => g.name.StartsWith ("ObstacleRow")).ToList ();
		Assert.Contains (rows, r => r.transform.position.y < Ball.transform.position.y);
		Assert.DoesNotContain (rows, r => r.transform.position.y > Find ("Remover").transform.position.y + 1);
		Assert.True (rows.Min (r => r.transform.position.y) <= -4 - 2 * 10);
	}

	[Fact]
	public void TheDeadZoneEndsTheGameKeepsTheBestScoreAndReportsIt () {
		// count is set to 2 before the scene starts again; after 15 seconds the ball has reached
		// the dead zone and is destroyed.
		GamePlay_GameController.count = 2;
		Start ("GamePlay");
		Do ("wait 15");
		int score = PlayerPrefs.GetInt ("BestScore");
		Assert.True (score > 0);
		Assert.Equal ("BEST SCORE : " + score, TextOf ("GameOverBestScore"));
		// The best score is kept in PlayerPrefs, shown on the game-over panel and reported to the
		// leaderboard under the same value.
		Assert.Equal (score, Social.scores ["YOUR_LEADERBOARD_ID"]);
		Assert.Contains ("AdmobInterstitial would show an ad", Output);
		Assert.True (Ball == null);
	}

	[Fact]
	public void EscapeOpensTheQuitPanelASecondEscapeQuitsAndCancelCloses () {
		// One Escape opens the quit panel and Cancel closes it; two Escapes in a row open it and
		// then request the quit.
		Do ("key Escape");
		Assert.NotNull (Find ("QuitGameUI"));
		Do ("click GameController CancelQuitGame");
		Assert.Null (Find ("QuitGameUI"));
		Do ("key Escape", "key Escape");
		Assert.True (Runtime.QuitRequested);
	}

	[Fact]
	public void OneEscapeOpensThePanelInAFrameWithNoPhysicsStepOrWithTwo () {
		// The key stays pressed until the end of the frame. A 0.001 second frame runs no 0.02
		// second physics step, while 0.05 runs two; in both cases one press must open the panel
		// and must not quit.
		Input.PressKey (KeyCode.Escape);
		Runtime.Frame (0.001f);
		Assert.NotNull (Find ("QuitGameUI"));
		Do ("click GameController CancelQuitGame");
		Input.PressKey (KeyCode.Escape);
		Runtime.Frame (0.05f);
		Assert.NotNull (Find ("QuitGameUI"));
		Assert.False (Runtime.QuitRequested);
	}

	[Fact]
	public void GameOverButtonsRetryGoHomeRateAndRefresh () {
		Die ();
		// Each game-over link is checked through its printed line; Retry, Home and Refresh must
		// each bring a new ball.
		Do ("click GameOverButtons GameOver_Rate", "click GameOverButtons GameOver_MoreGame", "click GameOverButtons GameOver_LeaderBoard");
		Assert.Contains ("[OpenURL] market://details", Output);
		Assert.Contains ("[OpenURL] market://search?q=pub:SampleStudio", Output);
		Assert.Contains ("[Social] leaderboard: YOUR_LEADERBOARD_ID", Output);
		Do ("click GameOverButtons GameOver_Retry", "wait 1");
		Assert.NotNull (Ball);
		Die ();
		Do ("click GameOverButtons GameOver_Home", "wait 1");
		Assert.NotNull (Ball);
		Die ();
		Do ("click GameOverButtons Refresh", "wait 1");
		Assert.NotNull (Ball);
		// count must be 4 after the first start and the three restarts.
		Assert.Equal (4, GamePlay_GameController.count);
	}

	[Fact]
	public void RemoveAdsIsRefusedUnpaidAndOnceBoughtTheAdsGoAtStart () {
		// The quotes keep "ADS Button" one name. Unpaid, the purchase fails and the banner object
		// stays.
		Do ("click \"ADS Button\" BuyRemoveADS");
		Assert.Contains ("purchaseFailedEvent", Output);
		Assert.NotNull (Find ("Admob"));
		OnePF.OpenIAB.testPaid = true;
		Do ("click \"ADS Button\" BuyRemoveADS");
		Assert.Equal (1, PlayerPrefs.GetInt ("RemoveADS"));
		Assert.Null (Find ("ADS Button"));
		// Once RemoveADS is 1 in PlayerPrefs, a new start removes the banner, the interstitial and
		// the button.
		Start ("GamePlay");
		Do ("wait 0.1");
		Assert.Null (Find ("Admob"));
		Assert.Null (Find ("AdmobInterstitial"));
		Assert.Null (Find ("ADS Button"));
	}

	[Fact]
	public void FacebookLogsInSharesAScreenshotAndInvites () {
		Die ();
		// Login, screenshot share and invite run after a game over; exactly one photo is posted
		// and its id is printed.
		Do ("click FacebookButton FBlogin", "click FacebookButton StartTakeScreenshot", "click FacebookButton InviteFriends");
		Assert.True (FB.IsLoggedIn);
		Assert.Single (FB.photos);
		Assert.Contains ("fbid=" + FB.photos.Keys.Single (), Output);
		Assert.Contains ("Invite your friends", Output);
	}

	[Fact]
	public void GooglePlayReportsAchievementsByScoreAndCharactersAndTheLeaderboard () {
		// Setting Monster1 to 1 gives one owned character; reaching y = -96 reports the 50 points
		// achievement at 100.
		PlayerPrefs.SetInt ("Monster1", 1);
		Do ("move MetalBall 0 -96 0", "wait 1");
		Assert.Equal (100, Social.achievements ["YOUR_ACHIEVEMENT_GET_50_POINTS_ID"]);
		Die ();
		// Dying reports the first character achievement but not the five characters one.
		Assert.True (Social.achievements.ContainsKey ("YOUR_ACHIEVEMENT_GET_FIRST_CHARACTER_ID"));
		Assert.False (Social.achievements.ContainsKey ("YOUR_ACHIEVEMENT_GET_5_CHARACTERS_ID"));
	}

	[Fact]
	public void UnityAdsInitialiseAndShow () {
		Do ("click UnityAds ShowUnityADS");
		Assert.Contains ("Unity Ads: initialized", Output);
		Assert.Contains ("Unity Ads: an ad was shown", Output);
	}

	[Fact]
	public void SceneEffectsMoveTurnScaleAndBlink () {
		Vector3 wave = Find ("Wave").transform.localPosition, waveDelay = Find ("WaveDelay").transform.localPosition;
		// After 1.5 seconds each effect must have moved, turned, scaled or faded away from its
		// starting value.
		Do ("wait 1.5");
		Assert.NotEqual (0, Find ("Spinner").transform.eulerAngles.magnitude);
		Assert.NotEqual (Vector3.one, Find ("Pulse").transform.localScale);
		Assert.NotEqual (wave, Find ("Wave").transform.localPosition);
		Assert.NotEqual (waveDelay, Find ("WaveDelay").transform.localPosition);
		Assert.NotEqual (0, Find ("WaveRotate").transform.localEulerAngles.z);
		Assert.NotEqual (0, Find<Renderer> ("Background").material.mainTextureOffset.x);
		Assert.Equal (2, Find<TrailRenderer> ("BallTrail").sortingOrder);
		Assert.NotEqual (1, Find<UnityEngine.UI.Text> ("Score").color.a);
		// The glow must lie between 20 units below the ball and y = -1.
		Assert.InRange (Find ("BallGlow").transform.position.y, Ball.transform.position.y - 20, -1);
		Assert.Null (Find ("GameOver_UI"));
		Assert.NotNull (Find ("Playing_Panel"));
	}

	[Fact]
	public void CameraSpeedStepsShrinkAndStopAtFour () {
		MyCameraMove move = Find<MyCameraMove> ("Main Camera");
		for (int i = 0; i < 10; i++) move.SendMessage ("SpeedUp");
		// The third argument is a precision: ten SpeedUp calls give 2 to three decimal places, and
		// 200 more stop exactly at 4.
		Assert.Equal (2f, move.speed, 3);
		for (int i = 0; i < 200; i++) move.SendMessage ("SpeedUp");
		Assert.Equal (4f, move.speed);
	}
}
