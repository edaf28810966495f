// The dinosaur simulator's scenes. Home: menu, counters, upgrade rows, shops, character select with its camera views,
// mission select, effects, billing and ad objects. Mission: the player and its bullets, a test enemy, action, attack and
// setting buttons, the camera rig and the stage-clear celebration (no code here spawns it, so it stands in the scene).
// Art and sound are blank; buttons and pictures are labels so that the host's screen shows them.
using UnityEngine;
using UnityEngine.UI;
using TextFx;
using static Kit;

/// <summary>
/// Builds the two scenes of the dinosaur game by creating every object in code and assigning the
/// references between scripts directly; the helpers at the end make the shapes that repeat.
/// </summary>
public static class DinoScenes {
	/// <summary>
	/// Creates the controllers before the interface so that later lines can attach the canvas
	/// pieces to their fields. The order of child objects below matters wherever another script
	/// reaches a child by its index.
	/// </summary>
	public static void BuildHome () {
		DinoHome_GameController game = Obj ("GameController").Add<DinoHome_GameController> ();
		GameObject buttonObject = Obj ("ButtonController");
		DinoHome_ButtonController buttons = buttonObject.Add<DinoHome_ButtonController> ();
		buttonObject.Add<Fading> ();
		// The link runs one way here; the button controller gets its own references to the select
		// controller and the camera mover further down.
		game.buttonController = buttons;
		game.notificationController = Obj ("NotificationController").Add<DinoHome_NotificationController> ();

		// Tagging it MainCamera is what lets Camera.main find it. Its starting place (0, 1, -10)
		// equals MainMenuPos, so the view opens on the main menu.
		GameObject camera = Obj ("Main Camera", null, 0, 1, -10).Tagged ("MainCamera");
		camera.Add<Camera> ();
		buttons.cameraMove = camera.Add<DinoHome_CameraMove> ();
		// The mover holds a reference back to the button controller that owns it.
		buttons.cameraMove.buttonController = buttons;
		buttons.cameraMove.mainMenuPos = Obj ("MainMenuPos", null, 0, 1, -10).transform;
		// The select view sits at (4, 1, -6): four units to the right of the menu view and four
		// units closer.
		buttons.cameraMove.selectPos = Obj ("SelectPos", null, 4, 1, -6).transform;

		DinoHome_SelectCharacterController select = Obj ("SelectCharacterController").Add<DinoHome_SelectCharacterController> ();
		buttons.showModel_select = Obj ("ShowModel");
		// Both models are children of ShowModel, so showing or hiding showModel_select affects
		// both of them together.
		select.allCharacter = new[] { Obj ("Raptor", buttons.showModel_select), Obj ("T-Rex", buttons.showModel_select) };
		// Chained assignment: the game controller and the button controller hold the same select
		// controller instance.
		game.selectCharacterController = buttons.selectCharacterController = select;

		GameObject canvas = Obj ("Canvas");
		buttons.mainMenu = Label ("MainMenu", canvas, "MAIN MENU").gameObject;
		// Because the upgrade marker is a child of the main menu label, it hides whenever the menu
		// does.
		game.notificationController.Notification_UpgradeAbility = Label ("UpgradeMarker", buttons.mainMenu, "!").gameObject;

		DinoHome_GoldGemBuyEffectController effects = Obj ("GoldGemBuyEffectController").Add<DinoHome_GoldGemBuyEffectController> ();
		game.goldGemBuyEffectController = effects;
		buttons.show_Gold = Obj ("ShowGold", canvas);
		// One TextFxUGUI counter serves both the game controller and the effect controller, so
		// writes from either one land on the same text. The gem counter below is shared the same
		// way.
		game.showGold_text = effects.showGold_text = Label<TextFxUGUI> ("Gold", buttons.show_Gold);
		effects.Gold_Mark = Obj ("GoldMark", buttons.show_Gold);
		effects.GoldText = FloatText ("GoldText", buttons.show_Gold);
		// Prefab keeps the effect out of the scene as a template rather than a live object.
		effects.Gold_effect = Prefab ("GoldEffect");
		buttons.show_Gem = Obj ("ShowGem", canvas);
		game.showGem_text = effects.showGem_text = Label<TextFxUGUI> ("Gem", buttons.show_Gem);
		effects.Gem_Mark = Obj ("GemMark", buttons.show_Gem);
		effects.GemText = FloatText ("GemText", buttons.show_Gem);
		effects.Gem_effect = Prefab ("GemEffect");

		// The four select-character panels start inactive because the scene opens on the main
		// menu.
		buttons.selectChar_TopLeft = Obj ("SelectChar_TopLeft", canvas).Inactive ();
		buttons.selectChar_TopMid = Obj ("SelectChar_TopMid", canvas).Inactive ();
		select.name_text = Label ("CharacterName", buttons.selectChar_TopMid);
		buttons.selectChar_MidRight = Obj ("SelectChar_MidRight", canvas).Inactive ();
		// The free-item script sits on the label's own object, not on a separate child.
		buttons.freeItem = Label ("FreeItem", buttons.selectChar_MidRight, "FREE ITEMS").gameObject.Add<DinoHome_FreeItem_Label> ();
		buttons.selectChar_BottomMid = Obj ("SelectChar_BottomMid", canvas).Inactive ();
		select.select_button = Label ("SelectButton", buttons.selectChar_BottomMid, "SELECT").gameObject;
		select.lock_pic = Label ("Lock", buttons.selectChar_BottomMid, "LOCKED").gameObject;
		buttons.selectMission = Label ("SelectMission", canvas, "SELECT MISSION").gameObject.Inactive ();

		// Shop: child 1 the gold tab, child 2 the gem tab, each with a scroll view and its content.
		buttons.mainMenu_ItemShop = Obj ("ItemShop", canvas).Inactive ();
		// Created first so that it takes child index 0, which leaves the gold tab at 1 and the gem
		// tab at 2. Adding a child ahead of the tabs shifts both indices.
		Obj ("ShopTabs", buttons.mainMenu_ItemShop);
		GameObject goldShop = Label ("GoldItemShop", buttons.mainMenu_ItemShop, "GOLD PACKS").gameObject;
		// The gold content stays empty; only the gem content gets rows.
		Obj ("GoldContent", Obj ("GoldScroll", goldShop));
		// Unlike the gem controller, the gold controller lives on the gold tab itself.
		DinoHome_BuyGoldButtonController buyGold = goldShop.Add<DinoHome_BuyGoldButtonController> ();
		buyGold.gameController = game;
		buyGold.buttonController = buttons;
		GameObject gemShop = Label ("GemItemShop", buttons.mainMenu_ItemShop, "GEM PACKS").gameObject;
		GameObject gemContent = Obj ("GemContent", Obj ("GemScroll", gemShop));
		DinoHome_BuyGemButtonController buyGem = Obj ("BuyGemButtonController").Add<DinoHome_BuyGemButtonController> ();
		buyGem.gameController = game;
		// The extra-pack rows pass ShopRow's constraint, so their label type derives from
		// DinoHome_ItemShopNonConsume_Label and gets the same sold-out and buy children.
		buyGem.extraPack_1 = ShopRow<DinoHome_ItemShopExtraPack_Label> ("PackExtra_1", gemContent);
		buyGem.extraPack_2 = ShopRow<DinoHome_ItemShopExtraPack_Label> ("PackExtra_2", gemContent);
		buyGem.ultimateCharLabel = ShopRow<DinoHome_ItemShopNonConsume_Label> ("UltimateCharacter", gemContent);
		buyGem.removeAdsLabel = ShopRow<DinoHome_ItemShopNonConsume_Label> ("RemoveAds", gemContent);
		buyGem.openIAPController = Obj ("OpenIAPController").Add<DinoHome_OpenIAPController> ();
		// This field takes the controller's GameObject, not the component.
		buyGem.openIAPController.buyGemButtonController = buyGem.gameObject;

		buttons.mainMenu_Upgrade = Label ("Upgrade", canvas, "UPGRADE").gameObject.Inactive ();
		buttons.allAbilityGroup = Obj ("AllAbilityGroup", buttons.mainMenu_Upgrade);
		// Builds one row per ability. Each child's name starts with the ability, for example
		// "HP_Level" and "Attack_Level", so every label has a distinct name for GameObject.Find.
		foreach (string ability in new[] { "HP", "Attack", "Energy" }) {
			DinoHome_AbilityUpgrade_Label row = Obj (ability, buttons.allAbilityGroup).Add<DinoHome_AbilityUpgrade_Label> ();
			row.abilityName = ability;
			row.level_text = Label (ability + "_Level", row.gameObject);
			row.nowAbility_text = Label (ability + "_Now", row.gameObject);
			row.nextAbility_text = Label (ability + "_Next", row.gameObject);
			row.cost_text = Label (ability + "_Cost", row.gameObject);
			row.upgrade_button = Label (ability + "_UpgradeButton", row.gameObject, "UPGRADE").gameObject;
		}
		buttons.exp_group = Obj ("ExpGroup", buttons.mainMenu_Upgrade);
		// The exp script sits on the group object whose children it fills.
		DinoHome_ExpUpgrade_Label exp = buttons.exp_group.Add<DinoHome_ExpUpgrade_Label> ();
		exp.level_text = Label ("Exp_Level", buttons.exp_group);
		exp.exp_text = Label ("Exp_Percent", buttons.exp_group);
		exp.gem_text = Label ("Exp_Gem", buttons.exp_group);
		exp.upgrade_button = Label ("Exp_UpgradeButton", buttons.exp_group, "LEVEL UP").gameObject;

		buttons.mainMenu_Setting = Label ("Setting", canvas, "SETTING").gameObject.Inactive ();
		buttons.MiniShop = Label ("MiniShop", canvas, "MINI SHOP").gameObject.Inactive ();
		// The mini shop has its own gem counter, mark and float text, separate from the main gem
		// counter.
		effects.showMiniGem_text = Label<TextFxUGUI> ("MiniGem", buttons.MiniShop);
		effects.MiniGem_Mark = Obj ("MiniGemMark", buttons.MiniShop);
		effects.MiniGemText = FloatText ("MiniGemText", buttons.MiniShop);
		// FadeText returns the effect component, which is the type these fields hold.
		effects.FadeEffectShowText_Effect = FadeText ("BuyEffect", canvas);
		effects.FadeEffectRestore_Effect = FadeText ("RestoreEffect", canvas);

		// These three objects get no fields; each exists only to carry its script.
		Obj ("RemoveAdsController").Add<MyRemoveAdsController> ();
		Obj ("Admob").Add<AdmobStandIn> ();
		Obj ("AdmobInterstitial").Add<AdmobStandIn> ();
	}

	/// <summary>
	/// Builds the mission scene: the camera, the player with its firing setup, one enemy, the touch
	/// interface and the stage-clear rig.
	/// </summary>
	public static void BuildMission () {
		// The camera is the rig's child at local zero, so it starts at the rig's (0, 3, -8),
		// behind and above the player at the origin.
		GameObject camera = Obj ("Main Camera", Obj ("CameraRig", null, 0, 3, -8)).Tagged ("MainCamera");
		camera.Add<Camera> ();
		camera.Add<DinoPlay_SpecialEffect_Camera> ();

		GameObject player = Obj ("Player");
		DinoPlay_CharacterController character = player.Add<DinoPlay_CharacterController> ();
		DinoPlay_CharacterStatusController status = player.Add<DinoPlay_CharacterStatusController> ();
		// The fire point is one unit above the player and one unit ahead.
		status.firePos = Obj ("FirePos", player, 0, 1, 1).transform;
		status.normalBullet = Bullet ("NormalBullet");
		status.skillBullet = Bullet ("SkillBullet");

		// The enemy stands at z 8, straight ahead of the fire point, with a solid 2-unit box for
		// bullets to hit.
		GameObject enemy = Obj ("Enemy", null, 0, 1, 8);
		enemy.Box (2, 2, 2);
		DinoPlay_EnemyController_Test enemyController = enemy.Add<DinoPlay_EnemyController_Test> ();
		// Each hit effect is a template that carries its word as text.
		enemyController.normal_effect = Effect ("NormalHit", "HIT");
		enemyController.skill_effect = Effect ("SkillHit", "SKILL HIT");

		GameObject canvas = Obj ("Canvas");
		// Both buttons get the same character controller; only the object name and the action
		// string differ.
		ActionButton ("RunButton", "Run", canvas, character);
		ActionButton ("SkillButton", "Skill", canvas, character);
		GameObject attack = Obj ("AttackButton", canvas);
		// The cooldown overlay is an Image on a child of the attack button, and it is handed to
		// the button's script.
		attack.Add<DinoPlay_AttackButton_Label> ().cooldown = Obj ("Cooldown", attack).Add<Image> ();

		GameObject setting = Obj ("SettingButtonController", canvas);
		DinoPlay_SettingButtonController_Label settings = setting.Add<DinoPlay_SettingButtonController_Label> ();
		setting.Add<Fading> ();
		settings.BG_sound = Sound (setting);
		settings.toggle_BG = Obj ("Toggle_BG", setting).Add<Toggle> ();
		// The listeners are added here in code, so a change to either toggle calls the matching
		// check method on the settings script.
		settings.toggle_BG.onValueChanged.AddListener (settings.CheckBG_Toggle);
		settings.toggle_SFX = Obj ("Toggle_SFX", setting).Add<Toggle> ();
		settings.toggle_SFX.onValueChanged.AddListener (settings.CheckSFX_Toggle);
		settings.showGold_text = Label<TextFxUGUI> ("Gold", setting);
		settings.showGem_text = Label<TextFxUGUI> ("Gem", setting);

		// Child 3 is the placeholder model that the celebration swaps for the player's character.
		GameObject clear = Obj ("StageClear", null, 20, 0, 0);
		// Placing it at x 20 keeps the celebration set away from the play area at the origin.
		DinoPlay_SpecialEffect_StageClear stageClear = clear.Add<DinoPlay_SpecialEffect_StageClear> ();
		// A one-element array: a single camera position 3 units up and 6 units back from the set.
		stageClear.allCameraPos = new[] { Obj ("CameraPos", clear, 0, 3, -6).transform };
		stageClear.allEffectPos = new[] { Obj ("EffectPos_1", clear, -3, 5, 3), Obj ("EffectPos_2", clear, 3, 5, 3) };
		// CameraPos and the two effect positions take children 0 to 2, so this object lands at
		// index 3. Moving it, or inserting a child earlier, breaks that index.
		Obj ("Model", clear);
		// Uses the same names in the same order as allCharacter in BuildHome.
		stageClear.allCharacter = new[] { ClearModel ("Raptor"), ClearModel ("T-Rex") };
		stageClear.stageClearEffect = Effect ("Firework", "FIREWORK");
	}

	/// <summary>An inactive "+N" text that the effect controller copies.</summary>
	static GameObject FloatText (string name, GameObject parent) {
		Text text = Label (name, parent);
		// The effect is given the label's own Text to animate.
		text.gameObject.Add<MoveUpShowText_Effect> ().show_text = text;
		// Made inactive after setup, so the template itself never shows.
		return text.gameObject.Inactive ();
	}

	/// <summary>
	/// Follows the same pattern as FloatText but returns the effect component instead of the
	/// object.
	/// </summary>
	static FadeEffectShowText_Effect FadeText (string name, GameObject parent) {
		Text text = Label (name, parent);
		FadeEffectShowText_Effect fade = text.gameObject.Add<FadeEffectShowText_Effect> ();
		fade.show_text = text;
		text.gameObject.Inactive ();
		return fade;
	}

	/// <summary>
	/// The new() constraint is needed because Add&lt;T&gt; demands it. Each row gets a hidden
	/// sold-out label and a visible buy button, both named after the row.
	/// </summary>
	static T ShopRow<T> (string name, GameObject content) where T : DinoHome_ItemShopNonConsume_Label, new() {
		T row = Obj (name, content).Add<T> ();
		row.soldOut_pic = Label (name + "_SoldOut", row.gameObject, "SOLD OUT").gameObject.Inactive ();
		row.buy_button = Label (name + "_Buy", row.gameObject, "BUY").gameObject;
		return row;
	}

	/// <summary>
	/// The bullet's tag equals its name, so the normal and skill bullets carry different tags. It
	/// has a trigger box and a Rigidbody without gravity, so it can raise trigger contacts without
	/// dropping.
	/// </summary>
	static GameObject Bullet (string tag) {
		GameObject bullet = Prefab (tag).Tagged (tag);
		bullet.Box (0.5f, 0.5f, 0.5f, true);
		bullet.Add<Rigidbody> ().useGravity = false;
		return bullet;
	}

	/// <summary>
	/// The effect's only content is a Text that holds the given word.
	/// </summary>
	static GameObject Effect (string name, string word) {
		GameObject effect = Prefab (name);
		effect.Add<Text> ().text = word;
		return effect;
	}

	/// <summary>
	/// Builds one energy button wired to the character controller. The using and cannot labels
	/// start visible, and the unlock text starts empty.
	/// </summary>
	static void ActionButton (string name, string action, GameObject canvas, DinoPlay_CharacterController character) {
		GameObject button = Obj (name, canvas);
		DinoPlay_ActionButtonEnergy_Label label = button.Add<DinoPlay_ActionButtonEnergy_Label> ();
		label.actionName = action;
		label.characterController = character;
		label.using_pic = Label (name + "_Using", button, "USING").gameObject;
		label.cannot_pic = Label (name + "_Cannot", button, "CANNOT").gameObject;
		label.unlock_text = Label (name + "_Unlock", button);
	}

	/// <summary>A character for the celebration: its Animator on the first child.</summary>
	static GameObject ClearModel (string name) {
		// The model is built in the scene and then handed to MakePrefab, the same route that
		// Prefab in Kit takes.
		GameObject model = Obj (name);
		// The Animator goes on the body child, not on the root.
		Obj (name + "_Body", model).Add<Animator> ();
		return Runtime.MakePrefab (model);
	}
}
