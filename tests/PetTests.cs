// The dinosaur pet (scenes VirrtualPet_Home, VirrtualPet_Hunt and VirrtualPet_Race): a test for each thing they offer, then the rules they rest on.
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class PetTests : GameTest {
	/// <summary>
	/// Counts a name as shown when the base class's Find returns an object for it; the tests use
	/// this for windows, labels and spawned clones alike.
	/// </summary>
	static bool Shown (string name) { return Find (name) != null; }
	/// <summary>
	/// Matches names exactly over all runtime objects, so every copy of a clone such as
	/// "Food(Clone)" is counted on its own, where Find would give back just one.
	/// </summary>
	static int Count (string name) { return Runtime.Objects ().Count (g => g.name == name); }

	/// <summary>
	/// The half-second wait lets the scene start before any assertion. The tests set fields on the
	/// static status classes and then call this again, and expect the new start to show those
	/// values (level 6 gives "LEVEL : 6" in the status window).
	/// </summary>
	void Home () {
		Start ("VirrtualPet_Home");
		Do ("wait 0.5");
	}

	/// <summary>From home through the stage window's first offered stage into the race, past its countdown.</summary>
	void Race () {
		Home ();
		// Which stage this lands on follows nowUnlockMissionNumber as set beforehand: at 0 it is
		// stage 1, while at 1 the window opens on stage 2. The 4.5 seconds cover the countdown, so
		// isRunning must already be true.
		Do ("click ButtonController Race_Button", "click Mission_Label SelectMission_Button", "wait 4.5");
		Assert.True (StaticPetStatus_Race.isRunning);
	}

	/// <summary>
	/// Drops any trailing percent signs and parses the rest, so "2%" gives 2. Any other text left
	/// in the label makes int.Parse throw.
	/// </summary>
	static int SpeedPercent () { return int.Parse (TextOf ("Speed").TrimEnd ('%')); }

	/// <summary>
	/// One player tap takes two handlers, the button's effect and the player's speed gain. Leaving
	/// either out would break the counts of "TapEffect(Clone)" or the speed checks.
	/// </summary>
	void Tap () { Do ("click TapButton PlayTapEffect", "click Player TapToIncreaseSpeed"); }

	/// <summary>Taps at a steady rate, at most the given taps or until the race ends; returns the taps made.</summary>
	int Taps (int most, string gap) {
		int taps = 0;
		// The end flag is checked before each tap, so no tap lands after the race is decided. The
		// loop counter is the count returned; a gap of "0.2167" gives about 4.6 taps per second.
		for (; !StaticPetStatus_Race.isGameEnd && taps < most; taps++) {
			Tap ();
			Do ("wait " + gap);
		}
		return taps;
	}

	/// <summary>
	/// With no save, a first start writes VirtualPet.dat and shows level 1 defaults: a food need of
	/// 1, no food, no gems and 60 HP.
	/// </summary>
	[Fact]
	public void AFirstPlaySavesDefaultsAndALaterStartLoadsTheSave () {
		Home ();
		Assert.True (File.Exists (Path.Combine (Application.persistentDataPath, "VirtualPet.dat")));
		Assert.Equal ("LEVEL\n: 1", TextOf ("Level"));
		Assert.Equal ("1", TextOf ("FoodNeed"));
		Assert.Equal ("0", TextOf ("FoodNumber"));
		Assert.Equal (0, StaticPetStatus_Game.totalGem);
		Assert.Equal (60, StaticPetStatus_Player.nowHP);
		Assert.False (Shown ("Window_Reward") || Shown ("Window_MiniShop"));
		// These values are set on the statics just before the key press and are expected back
		// after the two restarts below, at level 4 with 35 food.
		StaticPetStatus_Player.level = 4;
		StaticPetStatus_Game.totalFood = 35;
		Do ("key A");
		CultureInfo culture = CultureInfo.CurrentCulture;
		try {
			// The stamp of the time spent away is written under one region setting and read under another.
			CultureInfo.CurrentCulture = new CultureInfo ("th-TH");
			Restart ("VirrtualPet_Home");
			// th-TH uses the Thai Buddhist calendar by default and de-DE uses a comma as decimal
			// separator, so the stamp is written and read under differing formats.
			CultureInfo.CurrentCulture = new CultureInfo ("de-DE");
			Restart ("VirrtualPet_Home");
		} finally {
			CultureInfo.CurrentCulture = culture;
		}
		Do ("wait 0.5");
		// If the away time were misread under the second culture, the spawn timer would leave this
		// 0 to 60 range.
		Assert.InRange (StaticPetStatus_Food.totalTimeSpawn, 0, 60);
		Assert.Equal ("LEVEL\n: 4", TextOf ("Level"));
		Assert.Equal ("35", TextOf ("FoodNumber"));
		Assert.Equal ("4", TextOf ("FoodNeed"));
		// The need follows the level (4 at level 4), and HP rises 10 per level from 60, so level 4
		// gives 90.
		Assert.Equal (90, StaticPetStatus_Player.nowHP);
		// Four counted losses make the next home start open the mini shop, which a fresh start
		// does not show.
		StaticPetStatus_Race.countLose = 4;
		Home ();
		Assert.True (Shown ("Window_MiniShop"));
	}

	/// <summary>
	/// Forty half-second steps give the pet 20 seconds to wander. Every step checks x within ±5.5
	/// and z within -5.5 to 15.5, and at least one step must differ from the start position.
	/// </summary>
	[Fact]
	public void ThePetWandersInsideTheBoundsAndATapMakesItGrowl () {
		Home ();
		Transform pet = Find ("Pet").transform;
		Vector3 start = pet.position;
		bool moved = false;
		for (int i = 0; i < 40; i++) {
			Do ("wait 0.5");
			Assert.InRange (pet.position.x, -5.5f, 5.5f);
			Assert.InRange (pet.position.z, -5.5f, 15.5f);
			moved |= pet.position != start;
		}
		Assert.True (moved);
		Do ("tap Pet");
		// The growl is read from layer 0 of the pet's Animator right after the tap.
		Assert.True (Find<Animator> ("Pet").GetCurrentAnimatorStateInfo (0).IsName ("Growl"));
	}

	[Fact]
	public void FoodIsBoughtFromStockAndEatenWhereDraggedOrPulled () {
		Home ();
		// With three in stock, one feed takes one food (the level 1 need), and dragging the clone
		// to screen point 360, 640 places it at (0, 0.5, 5).
		StaticPetStatus_Game.totalFood = 3;
		Do ("click Pet FeedFood_Button", "drag \"Food(Clone)\" 360 640");
		Assert.Equal (2, StaticPetStatus_Game.totalFood);
		Assert.True (Shown ("PullingFood_Button"));
		Assert.Equal (new Vector3 (0, 0.5f, 5), Find ("Food(Clone)").transform.position);
		// After five seconds the dragged food is gone and has added 1 exp.
		Do ("wait 5");
		Assert.False (Shown ("Food(Clone)"));
		Assert.Equal (1, StaticPetStatus_Player.nowExp);
		// Only two remain, so the third click finds no stock: the stock ends at 0 with just two
		// clones.
		Do ("click Pet FeedFood_Button", "click Pet FeedFood_Button", "click Pet FeedFood_Button");
		Assert.Equal (0, StaticPetStatus_Game.totalFood);
		Assert.Equal (2, Count ("Food(Clone)"));
		Vector3 food = Find ("Food(Clone)").transform.position;
		// Pulling moves the food from where it was dropped. After three seconds both are eaten,
		// exp reaches 3 and the pull button hides with no food left.
		Do ("click Pet PullingFoodButton");
		Assert.NotEqual (food, Find ("Food(Clone)").transform.position);
		Do ("wait 3");
		Assert.Equal (0, Count ("Food(Clone)"));
		Assert.Equal (3, StaticPetStatus_Player.nowExp);
		Assert.False (Shown ("PullingFood_Button"));
	}

	/// <summary>
	/// Twelve feeds at one food each leave 8 in stock. The stock of 10 after the level-up means the
	/// two foods not yet eaten came back at level 1's price of 1.
	/// </summary>
	[Fact]
	public void ALevelUpRefundsTheRestRaisesTheStatusShowsItsWindowAndCloseResumesFeeding () {
		Home ();
		StaticPetStatus_Game.totalFood = 20;
		for (int i = 0; i < 12; i++) Do ("click Pet FeedFood_Button");
		Do ("click Pet PullingFoodButton", "wait 3");
		Assert.Equal (2, StaticPetStatus_Player.level);
		Assert.Equal (10, StaticPetStatus_Game.totalFood);
		Assert.Equal (0, Count ("Food(Clone)"));
		Assert.Equal ("LEVEL\n: 2", TextOf ("Level"));
		Assert.True (Shown ("LvUp_text(Clone)") && Shown ("VPBoomEffect(Clone)"));
		// The level-up window is held back while the text and boom effect play; it is only shown
		// after the five-second wait.
		Assert.False (Shown ("Window_LevelUp"));
		Do ("wait 5");
		Assert.Equal ("LEVEL : 1 ---> 2", TextOf ("LevelUpLevel"));
		// Each level adds 10 stamina and 1 speed, and level 2 unlocks no effect, so the effect
		// line reads "-".
		Assert.Equal ("STAMINA : 60 ---> 70(+10)", TextOf ("LevelUpStamina"));
		Assert.Equal ("SPEED : 11 ---> 12(+1)", TextOf ("LevelUpSpeed"));
		Assert.Equal ("-", TextOf ("LevelUpNewEffect"));
		// Feeding works again after the close and now costs level 2's need of 2, taking the stock
		// from 10 to 8. The pet's tag is back to "Player".
		Do ("click Window_LevelUp Close_Button", "click Pet FeedFood_Button");
		Assert.False (Shown ("Window_LevelUp"));
		Assert.Equal (8, StaticPetStatus_Game.totalFood);
		Assert.Equal ("Player", Find ("Pet").tag);
	}

	[Fact]
	public void TheStatusWindowBrowsesEffectsAndSelectsOnlyAnUnlockedOne () {
		Home ();
		StaticPetStatus_Player.level = 6;
		Home ();
		Do ("click ButtonController ShowStatus_Button");
		Assert.Equal ("LEVEL : 6", TextOf ("StatusLevel"));
		// Level 6 gives 110 stamina and 16 speed, five steps of +10 and +1 from level 1.
		Assert.Equal ("STAMINA : 110", TextOf ("StatusStamina"));
		Assert.Equal ("SPEED : 16", TextOf ("StatusSpeed"));
		Assert.Equal ("1. FIRE", TextOf ("StatusEffect"));
		Assert.Equal ("USED", TextOf ("StatusSelectButton"));
		// Going back from effect 1 wraps round to the seventh, which is still locked. Selecting it
		// leaves nowUnlockSkill at 0.
		Do ("click Status_Label SelectBack_Button", "click Status_Label SelectSkill_Button");
		Assert.Equal ("7. ???????", TextOf ("StatusEffect"));
		Assert.Equal ("LOCK", TextOf ("StatusSelectButton"));
		Assert.Equal (0, StaticPetStatus_Player.nowUnlockSkill);
		// Going forward from 7 wraps to 1 and then 2. WIND is open at level 6, and selecting it
		// stores its zero-based index 1.
		Do ("click Status_Label SelectNext_Button", "click Status_Label SelectNext_Button");
		Assert.Equal ("2. WIND", TextOf ("StatusEffect"));
		Assert.Equal ("SELECT", TextOf ("StatusSelectButton"));
		Do ("click Status_Label SelectSkill_Button");
		Assert.Equal (1, StaticPetStatus_Player.nowUnlockSkill);
		Assert.Equal ("USED", TextOf ("StatusSelectButton"));
	}

	[Fact]
	public void TheStageWindowShowsLockStatesAndAnOpenStageStartsTheRace () {
		Home ();
		// With one stage cleared, the window opens on stage 2. Its button names the level needed
		// ("Dino Lv3"), and at level 1 clicking it keeps the scene at home.
		StaticPetStatus_Mission.NowMission.nowUnlockMissionNumber = 1;
		Home ();
		Do ("click ButtonController Race_Button", "click Mission_Label SelectMission_Button", "wait 1");
		Assert.Equal ("STAGE NO : 2", TextOf ("StageNo"));
		Assert.Equal ("TRICERATOPS", TextOf ("StageEnemy"));
		Assert.Equal ("Dino Lv3", TextOf ("StageSelectButton"));
		Assert.True (Shown ("LockLevelPic") && Shown ("StagePic_2"));
		Assert.Equal ("VirrtualPet_Home", Application.loadedLevelName);
		// Stage 3 is beyond the unlock, so it shows LOCK with its enemy hidden as "?????".
		Do ("click Mission_Label Next_Button");
		Assert.Equal ("LOCK", TextOf ("StageSelectButton"));
		Assert.Equal ("?????", TextOf ("StageEnemy"));
		Assert.True (Shown ("LockPic"));
		Do ("click Mission_Label Back_Button", "click Mission_Label Back_Button");
		Assert.True (Shown ("ClearText") && Shown ("StagePic_1"));
		// Stage 1 is shown as cleared and can be replayed: selecting it loads the race with
		// mission number 1.
		Do ("click Mission_Label SelectMission_Button", "wait 1");
		Assert.Equal ("VirrtualPet_Race", Application.loadedLevelName);
		Assert.Equal (1, StaticPetStatus_Mission.NowMission.missionNumber);
	}

	[Fact]
	public void AStageClearRewardIsClaimedAtHomeOnce () {
		Home ();
		// A pending reward set before the start is offered in the reward window. Claiming it adds
		// 15 to the 5 in stock, giving 20.
		StaticPetStatus_Game.stageClearReward = 15;
		StaticPetStatus_Game.totalFood = 5;
		Home ();
		Assert.Equal ("+15", TextOf ("Reward"));
		Do ("click StageClearReward_Label Claim_Button");
		Assert.Equal (20, StaticPetStatus_Game.totalFood);
		Assert.Equal ("20", TextOf ("FoodNumber"));
		Assert.Equal ("RECEIVE FOOD +15", TextOf ("FadeText"));
		Assert.False (Shown ("Window_Reward"));
		// After a restart no reward window comes back and the stock stays 20, so the claim is not
		// offered twice.
		Restart ("VirrtualPet_Home");
		Do ("wait 0.5");
		Assert.False (Shown ("Window_Reward"));
		Assert.Equal (20, StaticPetStatus_Game.totalFood);
	}

	[Fact]
	public void HomeButtonsRateMoreGamesAndHuntWithAnAdEveryThirdVisit () {
		Home ();
		// The rate and more-games buttons only log store links to Output. The first hunt visit
		// shows no ad.
		Do ("click ButtonController Rate_Button", "click ButtonController MoreGames_Button", "click ButtonController Hunt_Button", "wait 1");
		Assert.Contains ("[OpenURL] market://details", Output);
		Assert.Contains ("[OpenURL] market://search", Output);
		Assert.Equal ("VirrtualPet_Hunt", Application.loadedLevelName);
		Assert.DoesNotContain ("would show an ad", Output);
		Home ();
		// After two more home starts, the next hunt click logs the interstitial.
		Home ();
		Do ("click ButtonController Hunt_Button");
		Assert.Contains ("AdmobInterstitial would show an ad", Output);
	}

	[Fact]
	public void TheHuntItemShopOpensWithFreeItemsClosesAndHomeLeadsBack () {
		Home ();
		Do ("click ButtonController Hunt_Button", "wait 1", "click ButtonController ItemShop_Button");
		// Opening the item shop also opens the free-item window.
		Assert.True (Shown ("Window_ItemShop") && Shown ("Window_FreeItem"));
		Do ("click ButtonController ItemShop_CloseButton");
		Assert.False (Shown ("Window_ItemShop"));
		Do ("click ButtonController Home_Button", "wait 1");
		Assert.Equal ("VirrtualPet_Home", Application.loadedLevelName);
	}

	[Fact]
	public void GemPacksGoThroughBillingWhichAnswersUnpaidAndRestoreGrantsNothing () {
		Home ();
		double gems = StaticPetStatus_Game.totalGem;
		Do ("click ButtonController Hunt_Button", "wait 1", "click ButtonController ItemShop_Button");
		Do ("click BuyGemButtonController BuyGemPack pack_2", "click BuyGemButtonController BuyGemPack unlockAllSkill", "click BuyGemButtonController RestorePurchase");
		Assert.Contains ("purchaseFailedEvent", Output);
		Assert.Equal (gems, StaticPetStatus_Game.totalGem);
		Assert.Equal (0, PlayerPrefs.GetInt ("unlockAllSkill"));
		Assert.True (Shown ("UnlockAllSkill_Buy"));
		Assert.False (Shown ("UnlockAllSkill_SoldOut"));
	}

	[Fact]
	public void ARestoreOnANewInstallBringsBackTheOneTimePackButNoGems () {
		Home ();
		OnePF.OpenIAB.testPaid = true;
		Do ("click ButtonController Hunt_Button", "wait 1", "click ButtonController ItemShop_Button");
		Do ("click BuyGemButtonController BuyGemPack pack_1", "click BuyGemButtonController BuyGemPack unlockAllSkill");
		Restart ("VirrtualPet_Home", true);
		Do ("wait 0.5", "click ButtonController Hunt_Button", "wait 1", "click ButtonController ItemShop_Button");
		double gems = StaticPetStatus_Game.totalGem;
		// The one-time pack shows as buyable again after the restart. Restore marks it sold out
		// but leaves the gem count as it was after the restart, so the gem pack is not granted
		// again.
		Assert.True (Shown ("UnlockAllSkill_Buy"));
		Do ("click BuyGemButtonController RestorePurchase");
		Assert.True (Shown ("UnlockAllSkill_SoldOut"));
		Assert.Equal (gems, StaticPetStatus_Game.totalGem);
		Do ("click ButtonController Home_Button", "wait 1");
		// numberUnlockSkill is the highest open index (1 at level 6, where FIRE and WIND are
		// open), so Length − 1 means every effect is unlocked.
		Assert.Equal (StaticPetStatus_Player.skillName.Length - 1, StaticPetStatus_Player.numberUnlockSkill);
	}

	[Fact]
	public void TheRaceCountsDownTapsSpeedUpSwapsLanesAndAWinUnlocksTheStageWithAReward () {
		Race ();
		Assert.Equal ("GO", TextOf ("RaceCountdown"));
		Assert.Equal ("COMPSOGNATHUS(Clone)", Find ("Rival_1").transform.GetChild (0).name);
		Tap ();
		// At stage 1 one tap costs 1 of the 60 stamina and adds 2% speed.
		Assert.Equal ("59", TextOf ("Stamina"));
		Assert.Equal ("2%", TextOf ("Speed"));
		Assert.True (Shown ("TapEffect(Clone)"));
		// W swaps lanes, putting the player near x = -1 and Rival_2 near x = +1; each range allows
		// 0.2 either way.
		Do ("key W", "wait 0.5");
		Assert.InRange (Find ("Player").transform.position.x, -1.2f, -0.8f);
		Assert.InRange (Find ("Rival_2").transform.position.x, 0.8f, 1.2f);
		Taps (12, "0.2167");
		// After twelve more taps, an arrow for Rival_1 shows its gap as 0 to 5 metres.
		Assert.True (Shown ("ArrowRight_1"));
		Assert.Matches ("^[0-5]M$", TextOf ("ArrowRightDistance_1"));
		// A steady 0.2167-second gap wins stage 1 in 200 to 260 taps.
		Assert.InRange (Taps (1000, "0.2167"), 200, 260);
		Assert.True (Shown ("Window_StageClear"));
		Assert.False (Shown ("ArrowRight_1") || Shown ("ArrowRight_2") || Shown ("ArrowRight_3"));
		// The win unlocks stage 1, sets a pending reward of 15 and hides every rival arrow. After
		// four seconds home shows "+15".
		Assert.Equal (1, StaticPetStatus_Mission.NowMission.nowUnlockMissionNumber);
		Assert.Equal (15, StaticPetStatus_Game.stageClearReward);
		Assert.True (Shown ("Terrain(Clone)") && Shown ("EndLine(Clone)"));
		Do ("wait 4");
		Assert.Equal ("VirrtualPet_Home", Application.loadedLevelName);
		Assert.Equal ("+15", TextOf ("Reward"));
	}

	// The race's stamina: at stage 13 (cleared stages may be replayed at any level) a tap costs 7 of level 1's 60.
	[Fact]
	public void TapsSpendStaminaAndAtZeroLowStaminaBlocksTapsUntilItRecoversToTheThreshold () {
		Home ();
		StaticPetStatus_Mission.NowMission.nowUnlockMissionNumber = 13;
		Race ();
		Tap ();
		// A tap at stage 13 costs 7 stamina, leaving 53. The range up to 53.2 allows for recovery
		// within the step.
		Assert.InRange (StaticPetStatus_Race.nowStamina, 53, 53.2f);
		int taps = 1;
		for (; !StaticPetStatus_Race.isLowStamina && taps < 12; taps++) {
			Do ("wait 0.05");
			Tap ();
		}
		// Taps every 0.05 seconds reach zero on the ninth: eight taps spend 56, and recovery keeps
		// the ninth from ending below.
		Assert.Equal (9, taps);
		Assert.True (Shown ("LowStamina"));
		int effects = Count ("TapEffect(Clone)");
		Do ("wait 0.1");
		float stamina = StaticPetStatus_Race.nowStamina;
		int speed = SpeedPercent ();
		Tap ();
		// A tap while low spawns no effect, and stamina keeps rising with no gain in speed.
		Assert.Equal (effects, Count ("TapEffect(Clone)"));
		Assert.True (StaticPetStatus_Race.nowStamina > stamina && SpeedPercent () <= speed);
		Do ("wait 3");
		// The block outlasts three seconds but lifts by 3.8, when stamina reaches the threshold.
		Assert.True (Shown ("LowStamina"));
		Do ("wait 0.8");
		Assert.False (Shown ("LowStamina"));
		stamina = StaticPetStatus_Race.nowStamina;
		Tap ();
		// Once recovered, a tap costs the full 7 again, less up to 0.2 of recovery.
		Assert.InRange (stamina - StaticPetStatus_Race.nowStamina, 6.8f, 7);
	}

	[Fact]
	public void AFullChargeStartsTheBoostDuringWhichTapsAddSpeedWithoutStamina () {
		Race ();
		// Each tap charges 2%, so 49 taps stop at 98% and the fiftieth starts the boost with FIRE,
		// the selected effect, and a timer starting at "04:".
		for (int i = 0; i < 49; i++) {
			Tap ();
			Do ("wait 0.05");
		}
		Assert.Equal (": 98%", TextOf ("PercentUseSpeedItem"));
		Assert.False (Shown ("SpeedEffectText"));
		Tap ();
		Assert.True (Shown ("SpeedEffectText") && Shown ("SpeedEffect_FIRE"));
		Assert.StartsWith ("TIME : 04:", TextOf ("SpeedItemTimer"));
		Do ("wait 0.1");
		float stamina = StaticPetStatus_Race.nowStamina, speed = StaticPetStatus_Race.nowSpeedPlayer;
		Tap ();
		// During the boost a tap raises speed while stamina still climbs, so no stamina is spent.
		Assert.True (StaticPetStatus_Race.nowStamina > stamina && StaticPetStatus_Race.nowSpeedPlayer > speed);
		Do ("wait 5");
		// Five seconds later the boost has ended: its text and timer are gone and the charge is
		// back to 0%.
		Assert.False (Shown ("SpeedEffectText") || Shown ("SpeedItemTimer"));
		Assert.Equal (": 0%", TextOf ("PercentUseSpeedItem"));
	}

	// Before the start nobody moves, so ties stay ties.
	[Fact]
	public void APlaceCountsOnlyTheRivalsStrictlyBehind () {
		Home ();
		Do ("click ButtonController Race_Button", "click Mission_Label SelectMission_Button", "wait 1.5");
		Assert.False (StaticPetStatus_Race.isRunning);
		// All four start level, so no one is strictly behind and the player is 4th of 4.
		Assert.Equal ("POS\n: 4/4", TextOf ("Pos"));
		Do ("move Player 1 0 1", "move Rival_3 3 0 2", "wait 0.05");
		// With the player ahead of two rivals the place is 2. A tie with Rival_1 takes it out of
		// the count behind, so the place drops to 3.
		Assert.Equal ("POS\n: 2/4", TextOf ("Pos"));
		Do ("move Rival_1 -3 0 1", "wait 0.05");
		Assert.Equal ("POS\n: 3/4", TextOf ("Pos"));
	}

	[Fact]
	public void ALostRaceGoesHomeWithNoRewardAndCountsTheLoss () {
		Race ();
		// Taps every 0.3 seconds are too slow to win. The loss is counted, no reward is set, and
		// nothing new is unlocked.
		Taps (1000, "0.3");
		Assert.True (Shown ("Window_GameOver"));
		Assert.Equal (1, StaticPetStatus_Race.countLose);
		Do ("wait 4");
		Assert.Equal ("VirrtualPet_Home", Application.loadedLevelName);
		Assert.False (Shown ("Window_Reward"));
		Assert.Equal (0, StaticPetStatus_Game.stageClearReward);
		Assert.Equal (0, StaticPetStatus_Mission.NowMission.nowUnlockMissionNumber);
	}

	[Fact]
	public void AReplayedStageWinPaysAThirdAndUnlocksNoFurtherStage () {
		Home ();
		StaticPetStatus_Mission.NowMission.nowUnlockMissionNumber = 13;
		Race ();
		// Moving the player far down the track ends the race at once. A replayed stage 13 keeps
		// the unlock at 13 and pays 216.
		Do ("move Player 1 0 590", "wait 3");
		Assert.True (Shown ("Window_StageClear"));
		Assert.Equal (13, StaticPetStatus_Mission.NowMission.nowUnlockMissionNumber);
		Assert.Equal (216, StaticPetStatus_Game.stageClearReward);
	}

	// Level 5 to 6 unlocks the second effect; the two foods left are refunded at level 5's price.
	[Fact]
	public void ALevelUpRefundsAtTheOldPriceUnlocksTheEffectOfItsLevelAndIsSaved () {
		Home ();
		StaticPetStatus_Player.level = 5;
		Home ();
		StaticPetStatus_Player.nowExp = 45;
		StaticPetStatus_Game.totalFood = 15;
		// Three feeds at level 5's need of 5 use all 15 in stock. Seven seconds let the first food
		// be eaten and the level-up run.
		Do ("click Pet FeedFood_Button", "click Pet FeedFood_Button", "click Pet FeedFood_Button", "click Pet PullingFoodButton", "wait 7");
		Assert.Equal (6, StaticPetStatus_Player.level);
		Assert.Equal (10, StaticPetStatus_Game.totalFood);
		// The level-up selects the new effect itself, setting nowUnlockSkill to WIND's index 1,
		// and raises HP to 110.
		Assert.Equal (1, StaticPetStatus_Player.nowUnlockSkill);
		Assert.Equal ("NEW EFFECT : WIND", TextOf ("LevelUpNewEffect"));
		Assert.Equal (110, StaticPetStatus_Player.nowHP);
		// Clearing level and effect and then loading proves the level-up wrote them to the save.
		StaticPetStatus_Player.level = 1;
		StaticPetStatus_Player.nowUnlockSkill = 0;
		UtilityVirtualPet_SaveLoadGame.LoadData ();
		Assert.Equal (6, StaticPetStatus_Player.level);
		Assert.Equal (1, StaticPetStatus_Player.nowUnlockSkill);
		Assert.Equal (10, StaticPetStatus_Game.totalFood);
	}

	// The unlock-all pack also gives 80 gems and removes ads while the free items stand.
	[Fact]
	public void APaidOneTimePackIsGrantedOnceAndASecondSuccessChangesNothing () {
		Home ();
		OnePF.OpenIAB.testPaid = true;
		Do ("click ButtonController Hunt_Button", "wait 1", "click ButtonController ItemShop_Button");
		double gems = StaticPetStatus_Game.totalGem;
		Do ("click BuyGemButtonController BuyGemPack unlockAllSkill");
		// The second purchase is made with billing unpaid, yet no failure is logged, so the owned
		// pack is not billed again.
		OnePF.OpenIAB.testPaid = false;
		Do ("click BuyGemButtonController BuyGemPack unlockAllSkill");
		Assert.DoesNotContain ("purchaseFailedEvent", Output);
		Assert.Equal (gems + 80, StaticPetStatus_Game.totalGem);
		Assert.Equal (6, StaticPetStatus_Player.nowUnlockSkill);
		Assert.Equal (1, PlayerPrefs.GetInt ("removeAds"));
		Assert.True (Shown ("UnlockAllSkill_SoldOut") && Shown ("RemoveAds_SoldOut"));
		// Removing ads deletes the interstitial object from the scene.
		Assert.Null (Find ("AdmobInterstitial"));
		// Sending the success message again for both packs adds no gems beyond the first 80.
		Find ("BuyGemButtonController").SendMessage ("BuySuccessPack", "unlockAllSkill");
		Find ("BuyGemButtonController").SendMessage ("BuySuccessPack", "removeAds");
		Assert.Equal (gems + 80, StaticPetStatus_Game.totalGem);
		Assert.Equal ("UNLOCK ALL EFFECTS + FREE ITEMS", TextOf ("FadeText"));
		// With the pack owned, reopening the shop no longer shows the free-item window.
		Do ("click ButtonController ItemShop_Button");
		Assert.False (Shown ("Window_FreeItem"));
	}
}
