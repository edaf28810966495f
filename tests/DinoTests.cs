// The dinosaur simulator (scenes DinoSimulator_Home and DinoSimulator_Mission): a test for each thing they offer, then the rules they rest on.
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// Each case runs on the state GameTest resets in its constructor: static fields as at start, an
/// empty data folder, no store purchases and an unpaid store.
/// </summary>
public class DinoTests : GameTest {
	/// <summary>
	/// An object counts as shown when GameObject.Find returns it by name; the assertions use this
	/// to tell whether a panel or button is up.
	/// </summary>
	static bool Shown (string name) { return Find (name) != null; }

	/// <summary>
	/// Home calls Start, not Restart, so static values set before it survive into the new scene;
	/// the second Home in the menu case relies on this.
	/// </summary>
	void Home () {
		Start ("DinoSimulator_Home");
		Do ("wait 0.1");
	}

	[Fact]
	public void AFirstPlaySavesDefaultsAndALaterStartLoadsTheSave () {
		// The first start finds no save, so DinoSim.dat must appear in the data folder with a
		// level 1 player and 0 gold.
		Home ();
		Assert.True (File.Exists (Path.Combine (Application.persistentDataPath, "DinoSim.dat")));
		Assert.Equal ("0", TextOf ("Gold"));
		Assert.Equal (DinoEquationFormula.DF_Player.BaseHP (1), StaticStatus_Player.NowPlayer.baseHP);
		StaticStatus_Game.nowGold = 2500;
		StaticStatus_Game.nowGem = 7;
		StaticStatus_Player.NowPlayer.nowLevel = 2;
		// Key M is pressed before the restart; the values read back afterwards show that the save
		// carried 2500 gold, 7 gems and level 2.
		Do ("key M");
		Restart ("DinoSimulator_Home");
		Do ("wait 0.1");
		// 2500 gold is shown as "2.5K" once the save is loaded, and base HP follows the formula
		// for level 2.
		Assert.Equal ("2.5K", TextOf ("Gold"));
		Assert.Equal ("7", TextOf ("Gem"));
		Assert.Equal (DinoEquationFormula.DF_Player.BaseHP (2), StaticStatus_Player.NowPlayer.baseHP);
		Assert.True (Shown ("UpgradeMarker"));
	}

	[Fact]
	public void AnAbilityUpgradeIsPaidInGoldAndRefreshesLabelsAndMarker () {
		Home ();
		// With 150 gold at player level 2, one HP upgrade leaves 50 gold, so it costs 100.
		StaticStatus_Player.NowPlayer.nowLevel = 2;
		StaticStatus_Game.nowGold = 150;
		Do ("click ButtonController MainMenu_Upgrade");
		Assert.True (Shown ("HP_UpgradeButton"));
		Do ("click GameController AbilityButton_Upgrade HP");
		Assert.Equal (50, StaticStatus_Game.nowGold);
		Assert.Equal (2, StaticStatus_Player.Ability_HP.level);
		Assert.Equal ("Lv. 2", TextOf ("HP_Level"));
		// After the upgrade, with 50 gold left and HP at the player's level 2, no upgrade button
		// or marker may show.
		Assert.False (Shown ("HP_UpgradeButton"));
		Assert.False (Shown ("Attack_UpgradeButton"));
		Assert.False (Shown ("UpgradeMarker"));
	}

	[Fact]
	public void ALevelIsBoughtWithGems () {
		Home ();
		StaticStatus_Game.nowGem = 130;
		// Commands in one Do run in order: the upgrade panel opens first, then the level is
		// bought; 130 gems drop to 30, so a level costs 100 gems.
		Do ("click ButtonController MainMenu_Upgrade", "click GameController ExpButton_Upgrade");
		Assert.Equal (2, StaticStatus_Player.NowPlayer.nowLevel);
		Assert.Equal (30, StaticStatus_Game.nowGem);
		Assert.Equal ("Lv. 2", TextOf ("Exp_Level"));
		Assert.False (Shown ("Exp_UpgradeButton"));
	}

	[Fact]
	public void AGoldPackIsPaidInGemsAndTooFewGemsOpenTheMiniShop () {
		Home ();
		// With no gems the gold pack is refused, the mini shop opens instead and gold stays 0.
		Do ("click ButtonController MainMenu_Shop", "click GoldItemShop BuyGoldPack moreGold_1");
		Assert.True (Shown ("MiniShop"));
		Assert.Equal (0, StaticStatus_Game.nowGold);
		StaticStatus_Game.nowGem = 15;
		// With 15 gems the pack gives 1000 gold and leaves 5 gems, so it costs 10; the later
		// moreGold_9 try with 5 gems leaves gold unchanged.
		Do ("click ButtonController MainMenu_Shop", "click GoldItemShop BuyGoldPack moreGold_1");
		Assert.Equal (1000, StaticStatus_Game.nowGold);
		Assert.Equal (5, StaticStatus_Game.nowGem);
		Assert.Equal ("RECEIVE 1K GOLD", TextOf ("BuyEffect"));
		Do ("click GoldItemShop BuyGoldPack moreGold_9");
		Assert.Equal (1000, StaticStatus_Game.nowGold);
	}

	[Fact]
	public void GemPacksGoThroughBillingWhichAnswersUnpaidAndRestoreRestoresNothing () {
		Home ();
		Do ("click ButtonController MainMenu_GemItemShop", "click BuyGemButtonController BuyGemPack pack_1", "click BuyGemButtonController BuyGemPack ultimateCharacter");
		Assert.Equal (0, StaticStatus_Game.nowGem);
		Assert.False (StaticStatus_Player.Character_2.isUnlock);
		Assert.Contains ("purchaseFailedEvent", Output);
		Do ("click BuyGemButtonController RestorePurchase");
		Assert.Equal ("RESTORE COMPLETED", TextOf ("RestoreEffect"));
		Assert.False (StaticStatus_Player.Character_2.isUnlock);
	}

	[Fact]
	public void APaidOneTimePackIsGrantedOnceAndShownSoldOut () {
		Home ();
		OnePF.OpenIAB.testPaid = true;
		// Two paid buys of packExtra_1 give 300 gems in all, so the second is refused and the pack
		// is marked sold out in the buyExtra_1 pref.
		Do ("click ButtonController MainMenu_GemItemShop", "click BuyGemButtonController BuyGemPack packExtra_1", "click BuyGemButtonController BuyGemPack packExtra_1");
		Assert.Equal (300, StaticStatus_Game.nowGem);
		Assert.Equal (1, PlayerPrefs.GetInt ("buyExtra_1"));
		Assert.True (Shown ("PackExtra_1_SoldOut"));
		Assert.False (Shown ("PackExtra_1_Buy"));
		// Sending the success message directly again still leaves 300 gems, so the grant itself
		// checks the one-time flag.
		Find ("BuyGemButtonController").SendMessage ("BuySuccessPack", "packExtra_1");
		Assert.Equal (300, StaticStatus_Game.nowGem);
		Do ("click BuyGemButtonController BuyGemPack ultimateCharacter");
		Assert.True (StaticStatus_Player.Character_2.isUnlock);
		// The ultimate character adds 550 gems (300 to 850), unlocks character 2, and after paid
		// purchases the Admob object is gone.
		Assert.Equal (850, StaticStatus_Game.nowGem);
		Assert.Null (Find ("Admob"));
	}

	[Fact]
	public void ARestoreOnANewInstallBringsBackTheOneTimePackButNoGems () {
		Home ();
		OnePF.OpenIAB.testPaid = true;
		// pack_1 and the ultimate character are both bought before the new install; the store
		// keeps both purchases but the data folder is deleted.
		Do ("click ButtonController MainMenu_GemItemShop", "click BuyGemButtonController BuyGemPack pack_1", "click BuyGemButtonController BuyGemPack ultimateCharacter");
		Restart ("DinoSimulator_Home", true);
		Do ("wait 0.1", "click ButtonController MainMenu_GemItemShop");
		Assert.False (StaticStatus_Player.Character_2.isUnlock);
		Do ("click BuyGemButtonController RestorePurchase");
		// Restore brings back only the one-time character; the gems from pack_1 are not granted
		// again, so gems stay 0.
		Assert.True (StaticStatus_Player.Character_2.isUnlock);
		Assert.True (Shown ("UltimateCharacter_SoldOut"));
		Assert.Equal (0, StaticStatus_Game.nowGem);
	}

	[Fact]
	public void MenuButtonsOpenAndCloseTheirPanelsAndEveryFourthDeathOpensTheMiniShop () {
		Home ();
		Do ("click ButtonController MainMenu_Upgrade");
		Assert.True (Shown ("Upgrade"));
		// Opening the gem shop closes the upgrade panel and shows only the gem page of the item
		// shop.
		Do ("click ButtonController MainMenu_GemItemShop");
		Assert.False (Shown ("Upgrade"));
		Assert.True (Shown ("GemItemShop"));
		Assert.False (Shown ("GoldItemShop"));
		Do ("click ButtonController MainMenu_Setting", "click ButtonController MainMenu_Close");
		Assert.False (Shown ("ItemShop") || Shown ("Setting"));
		Do ("click ButtonController MainMenu_MiniShop");
		Assert.True (Shown ("MiniShop"));
		Do ("click ButtonController MainMenu_MiniShop_Close");
		Assert.False (Shown ("MiniShop"));
		// dieCount is set to 4 and survives the following Home call, which only starts the scene
		// again; the mini shop must then open by itself.
		StaticStatus_Game.dieCount = 4;
		Home ();
		Assert.True (Shown ("MiniShop"));
	}

	[Fact]
	public void CharacterSelectBrowsesAndOnlyAnUnlockedCharacterIsSelected () {
		Home ();
		// The character screen is reached after a wait of 2 seconds, and the main menu is hidden
		// while it shows.
		Do ("click ButtonController MainMenu_Mission", "wait 2");
		Assert.Equal ("RAPTOR", TextOf ("CharacterName"));
		Assert.False (Shown ("MainMenu"));
		Do ("click GameController NextSelectCharacter");
		Assert.Equal ("T-REX", TextOf ("CharacterName"));
		// The second character, T-REX, is locked at first: the lock shows and the select button is
		// hidden.
		Assert.True (Shown ("Lock"));
		Assert.False (Shown ("SelectButton"));
		Do ("click GameController BackSelectCharacter", "click ButtonController SelectChar_Back", "wait 2");
		Assert.True (Shown ("MainMenu"));
		OnePF.OpenIAB.testPaid = true;
		// Once the ultimate character is paid for, the same browse reaches T-REX and selecting it
		// sets character index 1.
		Do ("click ButtonController MainMenu_GemItemShop", "click BuyGemButtonController BuyGemPack ultimateCharacter");
		Do ("click ButtonController MainMenu_Mission", "wait 2", "click GameController NextSelectCharacter", "click ButtonController SelectThisCharacter");
		Assert.Equal (1, StaticStatus_Player.NowPlayer.nowCharacterIndex);
		Assert.True (Shown ("SelectMission"));
	}

	[Fact]
	public void ASelectedMissionIsLoadedSavedAndItsSceneFollowsTheFade () {
		Home ();
		// With mission 1 cleared, selecting a character unlocks up to mission 2.
		StaticStatus_Mission.Mission_1.isCleared = true;
		Do ("click ButtonController MainMenu_Mission", "wait 2", "click ButtonController SelectThisCharacter");
		Assert.Equal (2, StaticStatus_Mission.NowMission.nowUnlockMission);
		Do ("click ButtonController SelectThisMission 2");
		Assert.Equal (2, StaticStatus_Mission.NowMission.missionNumber);
		// Right after the click the Home scene is still loaded; the mission scene appears only
		// after the 1 second fade.
		Assert.Equal ("DinoSimulator_Home", Application.loadedLevelName);
		Do ("wait 1");
		Assert.Equal ("DinoSimulator_Mission", Application.loadedLevelName);
		// The flag is cleared in memory and LoadData restores it, which proves the selection wrote
		// the cleared mission to the save.
		StaticStatus_Mission.Mission_1.isCleared = false;
		Utility_SaveLoadGame.LoadData ();
		Assert.True (StaticStatus_Mission.Mission_1.isCleared);
	}

	[Fact]
	public void RunAndSkillToggleAndAnAttackWithCooldownHitsTheEnemy () {
		Start ("DinoSimulator_Mission");
		Do ("click RunButton Action_Button", "click SkillButton Action_Button");
		Assert.True (StaticStatus_Player.NowPlayer.isRunning && StaticStatus_Player.NowPlayer.isUsingSkill);
		Assert.True (Shown ("RunButton_Using"));
		// Turning the skill off, then two quick attacks: only one NormalHit may exist, so the
		// second click falls inside the cooldown.
		Do ("click SkillButton Action_Button", "click AttackButton AttackButton", "click AttackButton AttackButton", "wait 0.5");
		Assert.False (StaticStatus_Player.NowPlayer.isUsingSkill);
		Assert.Single (Runtime.Objects (), g => g.name == "NormalHit(Clone)");
		// With the skill on again and 1 second waited, the next attack spawns a SkillHit instead.
		Do ("click SkillButton Action_Button", "wait 1", "click AttackButton AttackButton", "wait 0.5");
		Assert.Single (Runtime.Objects (), g => g.name == "SkillHit(Clone)");
	}

	[Fact]
	public void MissionSettingsKeepTheMuteAcrossStartsAndLeadHomeRateAndMoreGames () {
		Home ();
		Start ("DinoSimulator_Mission");
		// Muting BG sets the flag and mutes the AudioSource; after a restart the mute is still
		// set, SFX is not, and the BG toggle reads off.
		Do ("toggle Toggle_BG");
		Assert.True (StaticStatus_Game.isMuteBG);
		Assert.True (Find<AudioSource> ("SettingButtonController").mute);
		Restart ("DinoSimulator_Mission");
		Assert.True (StaticStatus_Game.isMuteBG);
		Assert.False (StaticStatus_Game.isMuteSFX);
		Assert.False (Find<UnityEngine.UI.Toggle> ("Toggle_BG").isOn);
		// Rate and More Games open market links, seen through the printed OpenURL lines; Home
		// leads back to the Home scene after 1 second.
		Do ("click SettingButtonController Rate_Button", "click SettingButtonController MoreGames_Button");
		Assert.Contains ("[OpenURL] market://details", Output);
		Assert.Contains ("[OpenURL] market://search", Output);
		Do ("click SettingButtonController Home_Button", "wait 1");
		Assert.Equal ("DinoSimulator_Home", Application.loadedLevelName);
	}

	[Fact]
	public void TheStageClearShowsTheCharacterFireworksAndMovesTheCamera () {
		Start ("DinoSimulator_Mission");
		// Four seconds into the mission the stage clear shows fireworks, the Raptor as child 3 of
		// StageClear, and the camera rig within 0.1 of CameraPos.
		Do ("wait 4");
		Assert.Contains (Runtime.Objects (), g => g.name == "Firework(Clone)");
		Assert.Equal ("Raptor(Clone)", Find ("StageClear").transform.GetChild (3).name);
		Assert.InRange (Vector3.Distance (Find ("CameraPos").transform.position, Find ("CameraRig").transform.position), 0, 0.1f);
	}
}
