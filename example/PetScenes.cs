// The dinosaur pet's scenes: home (the pet, tagged "Player", carries the feed controller that retags it), hunt (item and
// gem shops) and race (player, three rivals, side camera rig, track). Art and sound are blank; windows are labels so the
// host's screen shows them. A race tap is two button calls: TapButton PlayTapEffect, then Player TapToIncreaseSpeed.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TextFx;
using static Kit;

/// <summary>
/// Builds the three scenes of the pet game. The shared pieces (effect controller, float text, gem
/// shop and ad objects) come from the helpers at the end.
/// </summary>
public static class PetScenes {
	/// <summary>
	/// Builds the home scene: a top-down camera, the ground and movement bounds, the pet with its
	/// scripts, then the canvas windows, the shop and the level-up show.
	/// </summary>
	public static void BuildHome () {
		GameObject camera = Obj ("Main Camera", Obj ("CameraRig", null, 0, 20, 5)).Tagged ("MainCamera");
		// A pitch of 90 turns the camera to look straight down from the rig at height 20.
		camera.transform.localEulerAngles = new Vector3 (90, 0, 0);
		camera.Add<Camera> ();
		camera.Add<VPHome_CameraEffect> ();
		// Centred at y -0.5 and 1 unit tall, the ground's top face is at y 0, across a 40 by 40
		// square centred on z 5.
		Obj ("Ground", null, 0, -0.5f, 5).Box (40, 1, 40);
		VPHome_BoundController bound = Obj ("Bound").Add<VPHome_BoundController> ();
		// The bounds start at x -5.5 to 5.5 and z -5.5 to 15.5, a rectangle centred on z 5 under
		// the camera.
		bound.min_XZ = Marker ("Min_XZ", bound.gameObject, -1, -5.5f);
		bound.max_XZ = Marker ("Max_XZ", bound.gameObject, 1, 15.5f);

		GameObject pet = Obj ("Pet").Tagged ("Player");
		// A 2-unit-tall box centred 1 unit up covers y 0 to 2, so the pet stands on the ground
		// rather than half inside it.
		pet.Box (1.5f, 2, 1.5f).center = new Vector3 (0, 1, 0);
		// Kinematic, so physics does not move the pet.
		pet.Add<Rigidbody> ().isKinematic = true;
		VPHome_CharacterMoveController move = pet.Add<VPHome_CharacterMoveController> ();
		move.myAnimator = pet.Add<Animator> ();
		move.characterMoveEffect = pet.Add<VPHome_CharacterMoveEffect> ();
		// The level-up effect and text start hidden; as children of the pet they follow it.
		move.characterMoveEffect.LevelUpEffect = Obj ("LevelUpEffect", pet).Inactive ();
		move.characterMoveEffect.LvUp_text = Label ("LvUp_text", pet, "LEVEL UP").gameObject.Inactive ();
		pet.Add<VPHome_CharacterAnimEffect> ();

		VPHome_FeedPetUIController feed = pet.Add<VPHome_FeedPetUIController> ();
		// The food list starts empty.
		feed.allFoodList = new List<GameObject> ();
		// The food template is a trigger with its bite and blood effects, all kept out of the
		// scene.
		GameObject food = Prefab ("Food");
		food.Box (0.5f, 0.5f, 0.5f, true);
		VPHome_FoodHome foodHome = food.Add<VPHome_FoodHome> ();
		foodHome.PetBite_effect = Prefab ("PetBiteEffect");
		foodHome.PetBloodEffect = Prefab ("PetBloodEffect");
		feed.foodHome = food;
		feed.FoodSmokePuffEffect = Prefab ("FoodSmokePuffEffect");

		GameObject canvas = Obj ("Canvas");
		feed.showLevel_text = Label ("Level", canvas);
		feed.foodNeed_text = Label ("FoodNeed", canvas);
		feed.ExpFill = Obj ("ExpFill", canvas);
		// Hidden at start.
		feed.PullingFood_Button = Label ("PullingFood_Button", canvas, "PULL FOOD").gameObject.Inactive ();
		VPHome_MeatGemFadeEffectController effects = Effects (canvas);
		effects.Food_Mark = Obj ("FoodMark", canvas);
		// Chained: the effect controller and the feed controller write to the same food counter.
		effects.showFood_text = feed.showFoodNumber_text = Label<TextFxUGUI> ("FoodNumber", canvas);
		effects.FoodText = FloatText ("FoodText", canvas);
		effects.Food_effect = Prefab ("FoodEffect");

		feed.Window_LevelUp_BG = Obj ("Window_LevelUp_BG", canvas).Inactive ();
		// The level-up window is a label with its script on the same object, and it shares its
		// background with the feed controller.
		VPHome_LevelUp_Label levelUp = Label ("Window_LevelUp", canvas, "LEVEL UP").gameObject.Inactive ().Add<VPHome_LevelUp_Label> ();
		feed.Window_LevelUp = levelUp.gameObject;
		levelUp.Window_LevelUp_BG = feed.Window_LevelUp_BG;
		levelUp.ShowLevel_text = Label ("LevelUpLevel", levelUp.gameObject);
		levelUp.ShowHP_text = Label ("LevelUpStamina", levelUp.gameObject);
		levelUp.ShowSpeed_text = Label ("LevelUpSpeed", levelUp.gameObject);
		levelUp.ShowNewEffect_text = Label ("LevelUpNewEffect", levelUp.gameObject);

		GameObject buttonObject = Obj ("ButtonController");
		VPHome_ButtonController buttons = buttonObject.Add<VPHome_ButtonController> ();
		buttonObject.Add<Fading> ();
		// Each window starts inactive, and the button controller holds them.
		buttons.Window_Status = Label ("Window_Status", canvas, "STATUS").gameObject.Inactive ();
		VPHome_Status_Label status = Obj ("Status_Label", buttons.Window_Status).Add<VPHome_Status_Label> ();
		status.ShowLevel_text = Label ("StatusLevel", status.gameObject);
		status.ShowHP_text = Label ("StatusStamina", status.gameObject);
		status.ShowSpeed_text = Label ("StatusSpeed", status.gameObject);
		status.ShowEffect_text = Label ("StatusEffect", status.gameObject);
		status.SelectButton_text = Label ("StatusSelectButton", status.gameObject);

		buttons.Window_Mission = Label ("Window_Mission", canvas, "SELECT STAGE").gameObject.Inactive ();
		VPHome_Mission_Label mission = Obj ("Mission_Label", buttons.Window_Mission).Add<VPHome_Mission_Label> ();
		// One stage picture per mission up to maxUnlockMissionNumber, read once here. The names
		// count from 1: StagePic_1, StagePic_2 and so on.
		mission.AllPics = new GameObject[StaticPetStatus_Mission.NowMission.maxUnlockMissionNumber];
		for (int i = 0; i < mission.AllPics.Length; i++) mission.AllPics [i] = Obj ("StagePic_" + (i + 1), mission.gameObject);
		mission.LockPic = Obj ("LockPic", mission.gameObject);
		mission.LockLevelPic = Obj ("LockLevelPic", mission.gameObject);
		mission.ClearText = Label ("ClearText", mission.gameObject, "CLEAR").gameObject;
		mission.LockBG = Obj ("LockBG", mission.gameObject);
		mission.NormalBG = Obj ("NormalBG", mission.gameObject);
		mission.ShowStageNo_text = Label ("StageNo", mission.gameObject);
		mission.ShowName_text = Label ("StageEnemy", mission.gameObject);
		mission.ShowStaminaPerTap_text = Label ("StageStaminaPerTap", mission.gameObject);
		mission.ShowSpeed_text = Label ("StageSpeed", mission.gameObject);
		mission.SelectButton_text = Label ("StageSelectButton", mission.gameObject);

		buttons.Window_MiniShop = Label ("Window_MiniShop", canvas, "MINI SHOP").gameObject.Inactive ();
		VPHome_MiniGemText_Label miniGem = Obj ("MiniGemText_Label", buttons.Window_MiniShop).Add<VPHome_MiniGemText_Label> ();
		// The gem part points at the mini shop's counter too: an unlock-all purchase here spawns the gem effect.
		effects.showGem_text = effects.showMiniGem_text = miniGem.showMiniGem_text = Label<TextFxUGUI> ("MiniGem", miniGem.gameObject);
		effects.Gem_Mark = effects.MiniGem_Mark = Obj ("MiniGemMark", miniGem.gameObject);
		effects.GemText = effects.MiniGemText = FloatText ("MiniGemText", miniGem.gameObject);
		// The gem shop rows hang under the mini shop window.
		GemShop (buttons.Window_MiniShop);

		// The reward script is on its own object; its window is a separate, hidden label.
		VPHome_StageClearReward_Label reward = Obj ("StageClearReward_Label", canvas).Add<VPHome_StageClearReward_Label> ();
		reward.Window_Reward = Label ("Window_Reward", canvas, "STAGE CLEAR REWARD").gameObject.Inactive ();
		reward.ShowReward_text = Label ("Reward", reward.Window_Reward);

		VPHome_LevelUpEffectController show = Obj ("LevelUpEffectController").Add<VPHome_LevelUpEffectController> ();
		show.AllPoints = new List<GameObject> ();
		show.LevelUpEffect_Points = Obj ("LevelUpEffect_Points");
		// Four points at x -4.5, -1.5, 1.5 and 4.5, ten units deep, spaced evenly around the
		// centre.
		for (int i = 0; i < 4; i++) Obj ("Point_" + i, show.LevelUpEffect_Points, i * 3 - 4.5f, 0, 10);
		show.VPBoomEffect = Prefab ("VPBoomEffect");
		show.LevelUpEffect_1 = Obj ("LevelUpEffect_1", canvas).Inactive ();
		// The background sound gets its own object.
		show.BG_Sound = Sound (Obj ("BG_Sound"));
		Ads ();
	}

	/// <summary>
	/// Builds the hunt scene: the bounds, the gem counter, and the item shop window that holds the
	/// free items and the gem shop.
	/// </summary>
	public static void BuildHunt () {
		VPHunt_BoundController bound = Obj ("CharacterCollider").Add<VPHunt_BoundController> ();
		// Plain objects at fixed places, unlike home's aspect-following markers: x -5.5 to 5.5 and
		// z 0 to 15.5.
		bound.min_XZ = Obj ("Min_XZ", bound.gameObject, -5.5f, 0, 0);
		bound.max_XZ = Obj ("Max_XZ", bound.gameObject, 5.5f, 0, 15.5f);

		GameObject canvas = Obj ("Canvas");
		VPHome_MeatGemFadeEffectController effects = Effects (canvas);
		effects.showGem_text = Label<TextFxUGUI> ("Gem", canvas);
		effects.Gem_Mark = Obj ("GemMark", canvas);
		effects.GemText = FloatText ("GemText", canvas);

		GameObject buttonObject = Obj ("ButtonController");
		VPHunt_ButtonController buttons = buttonObject.Add<VPHunt_ButtonController> ();
		buttonObject.Add<Fading> ();
		// Item shop: child 1 the scroll view, its viewport, then the content.
		buttons.Window_ItemShop = Obj ("Window_ItemShop", canvas).Inactive ();
		// The title is created first, which makes the scroll view child 1 as described above.
		Label ("ItemShopTitle", buttons.Window_ItemShop, "ITEM SHOP");
		GameObject content = Obj ("Content", Obj ("Viewport", Obj ("Scroll", buttons.Window_ItemShop)));
		buttons.Window_FreeItem = Label ("Window_FreeItem", content, "FREE ITEMS").gameObject.Inactive ().Add<VPHunt_FreeItem_Label> ();
		// The rows go into the scroll content, and GemShop puts its billing object at the scene
		// root.
		GemShop (content);
		Ads ();
	}

	/// <summary>
	/// Builds the race scene: the player, three rivals sharing 13 model prefabs, the lanes, a rock,
	/// the side camera, the track pieces, the meters, the tap button, the distance arrows and the
	/// end windows.
	/// </summary>
	public static void BuildRace () {
		GameObject player = Obj ("Player", null, 1, 0, 0).Tagged ("Player");
		player.Box (1.5f, 2, 1.5f).center = new Vector3 (0, 1, 0);
		player.Add<Rigidbody> ().isKinematic = true;
		VPRace_PlayerStatusController status = player.Add<VPRace_PlayerStatusController> ();
		status.playerController = player.Add<VPRace_PlayerController> ();
		status.playerController.myAnimator = player.Add<Animator> ();
		VPRace_PlayerController_Effect playerEffect = status.playerController_Effect = player.Add<VPRace_PlayerController_Effect> ();
		player.Add<VPHome_CharacterAnimEffect> ();
		// One speed effect per skill name, each a hidden child named after its skill.
		playerEffect.AllSpeedEffect = new GameObject[StaticPetStatus_Player.skillName.Length];
		for (int i = 0; i < playerEffect.AllSpeedEffect.Length; i++) playerEffect.AllSpeedEffect [i] = Obj ("SpeedEffect_" + StaticPetStatus_Player.skillName [i], player).Inactive ();

		string[] names = { "SPINOSAURUS", "COMPSOGNATHUS", "TRICERATOPS", "DILOPHOSAURUS", "DIMETRODON", "OVIRAPTOR", "BRACHIOSAURUS", "RAPTOR", "PERASAUROLOPHUS", "ANKYLOSAURUS", "STEGOSAURUS", "CARNOTAURUS", "T-REX" };
		GameObject[] models = new GameObject[names.Length];
		// Thirteen prefabs, one per name, each built by Model with a body child.
		for (int i = 0; i < names.Length; i++) models [i] = Runtime.MakePrefab (Model (names [i], null));
		GameObject[] rivals = new GameObject[3];
		for (int i = 0; i < 3; i++) {
			// i == 2 breaks the i * 2 - 3 pattern: the rivals stand at x -3, -1 and 3, leaving x 1
			// for the player.
			rivals [i] = Obj ("Rival_" + (i + 1), null, i == 2 ? 3 : i * 2 - 3, 0, 0).Tagged ("Enemy");
			rivals [i].Box (1.5f, 2, 1.5f).center = new Vector3 (0, 1, 0);
			rivals [i].Add<Rigidbody> ().isKinematic = true;
			VPRace_EnemyController rival = rivals [i].Add<VPRace_EnemyController> ();
			rival.enemyModels = models;
			// Model puts the body at child 0, so GetChild(0) reaches its Animator.
			rival.myAnimator = Model ("Model", rivals [i]).transform.GetChild (0).GetComponent<Animator> ();
		}
		status.dino_1 = rivals [0];
		status.dino_2 = rivals [1];
		status.dino_3 = rivals [2];
		VPRace_SwipeLaneController lanes = Obj ("SwipeLaneController").Add<VPRace_SwipeLaneController> ();
		// Ordered by x: -3, -1, the player at 1, then 3. Each slot's index therefore follows the
		// lanes from left to right.
		lanes.allDinoRacing = new[] { rivals [0], rivals [1], player, rivals [2] };
		// The rock sits in the player's lane at x 1, 120 units ahead.
		GameObject rock = Obj ("Rock", null, 1, 0, 120);
		rock.Box (1, 1, 1, true);
		rock.Add<VPRace_ObstacleEffect> ().RockEffect = Prefab ("RockEffect");

		// The camera looks along -x from the side, so the race runs to the screen's right.
		GameObject rig = Obj ("CameraRig", null, 15, 2, 2);
		rig.Add<CameraLookAt> ().player = player;
		// The camera hangs under a CameraShake object inside the rig, at zero offset from both.
		GameObject camera = Obj ("Main Camera", Obj ("CameraShake", rig)).Tagged ("MainCamera");
		// A yaw of -90 turns the view from +z to -x, which puts +z on the screen's right.
		camera.transform.localEulerAngles = new Vector3 (0, -90, 0);
		camera.Add<Camera> ();
		camera.Add<VPRace_CameraEffect> ();

		VPRace_SpawnEnvironmentController track = Obj ("SpawnEnvironmentController").Add<VPRace_SpawnEnvironmentController> ();
		track.player = player;
		track.terrain = Prefab ("Terrain");
		track.tree = Prefab ("Tree");
		track.fenceLeft = Prefab ("FenceLeft");
		track.fenceRight = Prefab ("FenceRight");
		track.endLine = Prefab ("EndLine").Tagged ("EndLine");
		// The end line's 12-wide trigger is twice the 6 units between the outer lanes at -3 and 3.
		track.endLine.Box (12, 4, 2, true);

		GameObject canvas = Obj ("Canvas");
		status.ShowPos_text = Label ("Pos", canvas);
		status.ShowHP_text = Label ("Stamina", canvas);
		status.ShowSpeed_text = Label ("Speed", canvas);
		status.HPFill = Obj ("HPFill", canvas);
		status.SpeedFill = Obj ("SpeedFill", canvas);
		status.RaceProgressFill = Obj ("RaceProgressFill", canvas);
		playerEffect.SpeedEffectText = Label ("SpeedEffectText", canvas, "SPEED UP").gameObject.Inactive ();
		playerEffect.Damage_text = Label ("Damage_text", canvas).gameObject.Inactive ();

		VPRace_ItemTimerAndLowEnergyController item = Obj ("ItemTimerAndLowEnergyController").Add<VPRace_ItemTimerAndLowEnergyController> ();
		item.PercentUseSpeedItem_text = Label ("PercentUseSpeedItem", canvas);
		// The label field and the text field point at the same object.
		item.PercentUseSpeedItem_Label = item.PercentUseSpeedItem_text.gameObject;
		item.SpeedItemTimer_text = Label ("SpeedItemTimer", canvas);
		item.SpeedItemTimer_Label = item.SpeedItemTimer_text.gameObject.Inactive ();
		item.LowStaminaEffect = Label ("LowStamina", canvas, "LOW STAMINA").gameObject.Inactive ();
		item.SpeedItemFill = Obj ("SpeedItemFill", canvas);
		// The timer UI script gets the same label and text as the item controller.
		VPRace_SpeedItemTimerUI timer = item.gameObject.Add<VPRace_SpeedItemTimerUI> ();
		timer.SpeedItemTimer_Label = item.SpeedItemTimer_Label;
		timer.SpeedItemTimer_text = item.SpeedItemTimer_text;

		VPRace_TapEffect tap = Obj ("TapButton", canvas).Add<VPRace_TapEffect> ();
		tap.TapEffect = Prefab ("TapEffect");
		// Placed under the camera, five units ahead of it.
		tap.TapEffectPos = Obj ("TapEffectPos", Obj ("TapEffects", camera), 0, 0, 5);

		// Right bounds at the screen's right edge (orthographic size 5 at 9:16 shows 2.8 each side).
		VPRace_ShowEnemyDistanceController distance = Obj ("ShowEnemyDistanceController").Add<VPRace_ShowEnemyDistanceController> ();
		distance.enemy = rivals;
		distance.rightBounds = new GameObject[3];
		distance.ArrowRightUI = new GameObject[3];
		distance.textRightUI = new Text[3];
		for (int i = 0; i < 3; i++) {
			// Worked example: 5 × 9 / 16 ≈ 2.81, so local z 2.8 on the rig is about at the right
			// edge.
			distance.rightBounds [i] = Obj ("RightBound_" + (i + 1), rig, 0, 0, 2.8f);
			distance.ArrowRightUI [i] = Label ("ArrowRight_" + (i + 1), canvas, "->").gameObject.Inactive ();
			distance.textRightUI [i] = Label ("ArrowRightDistance_" + (i + 1), distance.ArrowRightUI [i]);
		}

		VPRace_MainEffectController main = Obj ("MainEffectController").Add<VPRace_MainEffectController> ();
		main.RaceCountdown_text = Label<TextFxUGUI> ("RaceCountdown", canvas);
		main.RaceCountdown_text.gameObject.Inactive ();
		main.Window_GameOver = Label ("Window_GameOver", canvas, "GAME OVER").gameObject.Inactive ();
		main.Window_StageClear = Label ("Window_StageClear", canvas, "STAGE CLEAR").gameObject.Inactive ();
		main.VPBoomEffect = Prefab ("VPBoomEffect");
		main.AllPoints = new List<GameObject> ();
		main.AllPointsBoomEffect = Obj ("AllPointsBoomEffect", rig);
		// The points sit at rig-local x -5, which is 5 units ahead of the camera, rising from y 0
		// to 3 and spread across z -3, -1, 1 and 3.
		for (int i = 0; i < 4; i++) Obj ("Point_" + i, main.AllPointsBoomEffect, -5, i, i * 2 - 3);

		GameObject buttonObject = Obj ("ButtonController");
		// The button script gets no fields here.
		buttonObject.Add<VPRace_ButtonController> ();
		buttonObject.Add<Fading> ();
	}

	/// <summary>A bound marker whose x follows the screen's aspect: half the visible width less 0.5.</summary>
	static GameObject Marker (string name, GameObject parent, float side, float z) {
		// The marker starts at the 9:16 place. side +1 or -1 mirrors every value for the max and
		// min markers.
		GameObject marker = Obj (name, parent, side * 5.5f, 0, z);
		VPHome_BoundChangePosRatio ratio = marker.Add<VPHome_BoundChangePosRatio> ();
		ratio.pos_3_4 = side * 8.9f;
		ratio.pos_2_3 = side * 7.5f;
		ratio.pos_5_8 = side * 6.7f;
		ratio.pos_3_5 = side * 6.1f;
		ratio.pos_9_16 = side * 5.5f;
		return marker;
	}

	/// <summary>A model: a root with its animated body as child 0.</summary>
	static GameObject Model (string name, GameObject parent) {
		GameObject model = Obj (name, parent);
		// The Animator goes on the body, which is child 0.
		Obj ("Body", model).Add<Animator> ();
		return model;
	}

	/// <summary>The effect controller with its fading word and gem effect; the scene links its counters.</summary>
	static VPHome_MeatGemFadeEffectController Effects (GameObject canvas) {
		// Builds the parts that both home and hunt use; the fade text is hidden and given its own
		// Text.
		VPHome_MeatGemFadeEffectController effects = Obj ("MeatGemFadeEffectController").Add<VPHome_MeatGemFadeEffectController> ();
		Text fade = Label ("FadeText", canvas);
		fade.gameObject.Inactive ();
		effects.FadeEffectShowText_Effect = fade.gameObject.Add<FadeEffectShowText_Effect> ();
		effects.FadeEffectShowText_Effect.show_text = fade;
		effects.Gem_effect = Prefab ("GemEffect");
		return effects;
	}

	/// <summary>An inactive "+N" text template that floats up once copied.</summary>
	static GameObject FloatText (string name, GameObject parent) {
		Text text = Label (name, parent);
		text.gameObject.Add<MoveUpShowText_Effect> ().show_text = text;
		return text.gameObject.Inactive ();
	}

	/// <summary>The gem shop: its button controller and one-time rows under parent, billing at the root.</summary>
	static void GemShop (GameObject parent) {
		// The gem shop's controller is a label carrying its script, and the two rows are siblings
		// under the same parent.
		VPHunt_BuyGemButtonController buy = Label ("BuyGemButtonController", parent, "GEM PACKS").gameObject.Add<VPHunt_BuyGemButtonController> ();
		buy.unlockAllSkillLabel = ShopRow ("UnlockAllSkill", parent);
		buy.removeAdsLabel = ShopRow ("RemoveAds", parent);
		// The billing controller sits at the scene root and gets the shop controller's GameObject.
		buy.openIAPController = Obj ("OpenIAPController").Add<VPHunt_OpenIAPController> ();
		buy.openIAPController.buyGemButtonController = buy.gameObject;
	}

	static VPHunt_ItemShopNonConsume_Label ShopRow (string name, GameObject parent) {
		// Same shape as the home game's shop rows: a hidden sold-out label and a visible buy
		// button.
		VPHunt_ItemShopNonConsume_Label row = Obj (name, parent).Add<VPHunt_ItemShopNonConsume_Label> ();
		row.soldOut_pic = Label (name + "_SoldOut", row.gameObject, "SOLD OUT").gameObject.Inactive ();
		row.buy_button = Label (name + "_Buy", row.gameObject, "BUY").gameObject;
		return row;
	}

	/// <summary>
	/// Called by home and hunt; the objects it creates get no fields.
	/// </summary>
	static void Ads () {
		Obj ("RemoveAdsController").Add<MyRemoveAdsController> ();
		Obj ("Admob").Add<AdmobStandIn> ();
		Obj ("AdmobInterstitial").Add<AdmobStandIn> ();
	}
}
