// The falling-ball game's scene: ball, obstacle rows with blocks and ball items, the camera with its dead zone,
// remover and edges, theme, panels, buttons, and the remove-ads, Facebook and ad objects. Art and sound are blank.
using UnityEngine;
using UnityEngine.UI;
using static Kit;

/// <summary>
/// Builds the falling-ball scene in one method; the two helpers make opening panels and obstacle
/// rows.
/// </summary>
public static class GamePlayScene {
	public static void Build () {
		// A single Material object goes both to the theme and to every block renderer that Row
		// makes.
		Material blockBase = new Material ();
		GamePlay_ThemeController theme = Obj ("ThemeController").Add<GamePlay_ThemeController> ();
		theme.Block_Base = blockBase;
		// Three level materials: light grey, orange and blue.
		theme.Block_Lv = new[] { new Material { color = new Color (0.8f, 0.8f, 0.8f) }, new Material { color = new Color (0.9f, 0.5f, 0.2f) }, new Material { color = new Color (0.3f, 0.6f, 0.9f) } };

		GameObject camera = Obj ("Main Camera", null, 0, -3, -10).Tagged ("MainCamera");
		Camera view = camera.Add<Camera> ();
		// An orthographic size of 8 means the view shows 8 units above and 8 below its centre.
		view.orthographicSize = 8;
		// Solid edges at the screen's sides keep the ball on the field.
		foreach (float side in new[] { -1f, 1f }) Obj (side < 0 ? "EdgeLeft" : "EdgeRight", camera, side * (view.orthographicSize * view.aspect + 0.5f), 0, 10).Box (1, 40, 4);
		MyCameraMove cameraMove = camera.Add<MyCameraMove> ();
		cameraMove.speed = 1;
		// The camera is set to move along -y at speed 1.
		cameraMove.direction = new Vector3 (0, -1, 0);
		// Local y 11 is three units above the view's top edge at 8.
		GameObject remover = Obj ("Remover", camera, 0, 11, 10);
		remover.Box (20, 1, 4, true);
		// Unity reports trigger contacts only when one object of the pair has a Rigidbody. Making
		// it kinematic keeps this one riding with the camera instead of falling.
		remover.Add<Rigidbody> ().isKinematic = true;
		remover.Add<MyRemover> ();
		// Centred at local y 18 and 20 units tall, the dead zone spans 8 to 28, starting exactly
		// at the view's top edge. A ball carried above the screen enters it.
		Obj ("DeadZone", camera, 0, 18, 10).Tagged ("Dead").Box (20, 20, 4, true);

		GameObject ball = Obj ("MetalBall", null, 0, 0, 0).Tagged ("Player");
		ball.Box (1, 1, 1);
		// A plain Rigidbody, so the ball falls under gravity.
		ball.Add<Rigidbody> ();
		MetalBallController ballController = ball.Add<MetalBallController> ();
		ballController.getBallSound = Sound (ball);
		ballController.hitSound = Sound (ball);
		ballController.hit_Effect = Prefab ("HitEffect");
		ballController.Dead_Effect = Prefab ("DeadEffect");
		GameObject trail = Obj ("BallTrail", ball);
		trail.Add<TrailRenderSortLayer> ().trail = trail.Add<TrailRenderer> ();

		GameObject generator = Obj ("ObstacleGenerator", null, 0, -4, 0);
		MyObstacleGenerator obstacles = generator.Add<MyObstacleGenerator> ();
		obstacles.player = ball;
		// The three rows put their gap at x 0, -3 and 3.
		obstacles.Obstacles = new[] { Row ("ObstacleRow_Middle", 0, blockBase), Row ("ObstacleRow_Left", -3, blockBase), Row ("ObstacleRow_Right", 3, blockBase) };

		GameObject controllerObject = Obj ("GameController");
		GamePlay_GameController controller = controllerObject.Add<GamePlay_GameController> ();
		controller.DeadSound = Sound (controllerObject);
		controller.player = ball;
		controller.ObstacleGenerator = generator;
		controller.MyCamera = camera;
		controller.ThemeController = theme.gameObject;
		// The ball gets the controller's GameObject, not its script.
		ballController.GameController = controllerObject;

		GameObject canvas = Obj ("Canvas");
		controller.Playing = Panel ("Playing", canvas);
		// Child 0 is the "_Panel" object that Panel creates first.
		GameObject scoreGroup = controller.Playing.transform.GetChild (0).gameObject;
		controller.Score_Show = Label ("Score", scoreGroup, "SCORE : 0");
		controller.Score_Show.gameObject.Add<TextWink> ().speed = 0.02f;
		// Placed seven units above the score group.
		ballController.Score_Position = Obj ("ScorePosition", scoreGroup, 0, 7, 0);
		GameObject playingButtons = Obj ("PlayingButtons", controller.Playing);
		playingButtons.Add<EMOpenCloseMotion> ();

		controller.QuitGameUI = Panel ("QuitGameUI", canvas);
		Label ("QuitMessage", controller.QuitGameUI.transform.GetChild (0).gameObject, "PRESS BACK AGAIN TO QUIT");

		controller.GameOver_UI = Panel ("GameOver_UI", canvas);
		GameObject gameOverPanel = controller.GameOver_UI.transform.GetChild (0).gameObject;
		controller.GameOver_Score_Show = Label ("GameOverScore", gameOverPanel);
		controller.GameOver_BestScore_Show = Label ("GameOverBestScore", gameOverPanel);
		GameObject gameOverButtons = Obj ("GameOverButtons", gameOverPanel);
		GamePlay_ButtonController buttons = gameOverButtons.Add<GamePlay_ButtonController> ();
		buttons.ClickSound = Sound (gameOverButtons);
		// The home scene name is this same scene, "GamePlay".
		buttons.HomeSceneName = "GamePlay";
		gameOverButtons.Add<Fading> ();
		gameOverButtons.Add<TestNewAdmob> ();

		GameObject removeAds = Obj ("RemoveAdsController");
		removeAds.Add<MyRemoveAdsController> ();
		GameObject adsButton = Obj ("ADS Button", playingButtons);
		adsButton.Add<MyIABButton> ().clickSound = Sound (adsButton);
		GameObject facebook = Obj ("FacebookButton", gameOverPanel);
		facebook.Add<MyFBShareButton> ().clickSound = Sound (facebook);
		Obj ("UnityAds").Add<TestMyUnityADS> ();
		Obj ("Admob").Add<AdmobStandIn> ();
		Obj ("AdmobInterstitial").Add<AdmobStandIn> ();
		Obj ("ScreenFader").Add<Fading> ();

		// At local z 20 the background sits behind everything in view and moves with the camera.
		GameObject background = Obj ("Background", camera, 0, 0, 20);
		background.Add<Renderer> ();
		background.Add<TextureMove> ();
		background.Add<RotateUI_Test> ();
		GameObject glow = Obj ("BallGlow", null, 0, 0, 1);
		CameraLookAt follow = glow.Add<CameraLookAt> ();
		follow.player = ball;
		// The playing-button decorations below get only their speed, direction and size settings.
		RotateGameObject spinner = Obj ("Spinner", playingButtons).Add<RotateGameObject> ();
		spinner.direction = Vector3.forward;
		spinner.speed = 90;
		ScaleGameObject pulse = Obj ("Pulse", playingButtons).Add<ScaleGameObject> ();
		pulse.scaleVector = new Vector3 (0.1f, 0.1f, 0);
		pulse.speed = 2;
		WaveControl wave = Obj ("Wave", playingButtons).Add<WaveControl> ();
		wave.direction = Vector3.up;
		wave.speed = 2;
		wave.amplitude = 0.2f;
		WaveDelayControl waveDelay = Obj ("WaveDelay", playingButtons).Add<WaveDelayControl> ();
		waveDelay.speed = 5;
		waveDelay.delayTime = 1;
		waveDelay.offsetPostion = new Vector3 (0, 0.5f, 0);
		WaveRotateControl waveRotate = Obj ("WaveRotate", playingButtons).Add<WaveRotateControl> ();
		waveRotate.amplitude = 10;
		waveRotate.speed = 2;
		waveRotate.direction = Vector3.forward;
	}

	/// <summary>A UI group that ChildMenuRunAnimation opens and closes: each child has an EMOpenCloseMotion.</summary>
	static GameObject Panel (string name, GameObject canvas) {
		GameObject panel = Obj (name, canvas);
		panel.Add<ChildMenuRunAnimation> ();
		// Created right after the panel so it becomes child 0, which Build relies on.
		Obj (name + "_Panel", panel).Add<EMOpenCloseMotion> ();
		return panel;
	}

	/// <summary>A row of two blocks with a gap at gapX, and a ball item in the gap.</summary>
	static GameObject Row (string name, float gapX, Material blockBase) {
		GameObject row = Obj (name);
		MyObstacleLevel level = row.Add<MyObstacleLevel> ();
		foreach (float side in new[] { -1f, 1f }) {
			// For gapX 0, edge is ±1.25 and far is ±6, so each block is 4.75 wide, centred at
			// ±3.625, with a 2.5 gap between the blocks. For gapX 3, the right block spans 4.25 to
			// 6 (1.75 wide) and the left block spans -6 to 1.75 (7.75 wide).
			float edge = gapX + side * 1.25f, far = side * 6f;
			GameObject block = Obj ("Block", row, (edge + far) / 2, 0, 0).Tagged ("Block");
			block.Box (System.Math.Abs (far - edge), 0.5f, 1);
			block.Add<Renderer> ().material = blockBase;
		}
		level.AllBallLevel = Obj ("AllBallLevel", row);
		// The item sits in the gap, 0.75 above the blocks, with a trigger box and the ItemLevel1
		// tag.
		GameObject item = Obj ("BallItem", level.AllBallLevel, gapX, 0.75f, 0).Tagged ("ItemLevel1");
		item.Box (0.6f, 0.6f, 0.6f, true);
		item.Add<MyBallItem> ();
		level.BallItems = new[] { item };
		// The row is built in the scene and then turned into a prefab for the generator.
		return Runtime.MakePrefab (row);
	}
}
