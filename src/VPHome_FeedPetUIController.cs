using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using Random = UnityEngine.Random;

/// <summary>
/// Static access point for the feed controller; it is only set in Start, so calls made earlier find
/// it null.
/// </summary>
public static class StaticVPHome_FeedPetUIController
{
    public static VPHome_FeedPetUIController feedPetUIController;

    public static void EatFood(GameObject food)
    {
        feedPetUIController.EatFood(food);
    }

    public static int CheckCountFoodList()
    {
        return feedPetUIController.CheckCountFoodList();
    }

    public static void StopFeed()
    {
        feedPetUIController.StopFeed();
    }

    public static void ResumeFeed()
    {
        feedPetUIController.ResumeFeed();
    }
}

/// <summary>
/// Handles buying and placing food, experience, level-ups, labels and saving; allFoodList holds
/// every food in the scene, in the order it was dropped.
/// </summary>
public class VPHome_FeedPetUIController : MonoBehaviour
{
    [Header("Prefab")]
    public GameObject foodHome;

    [Header("UI Object")]
    public Text showLevel_text;
    public TextFx.TextFxUGUI showFoodNumber_text;
    public Text foodNeed_text;
    public GameObject ExpFill;
    public GameObject Window_LevelUp;
    public GameObject Window_LevelUp_BG;
    public GameObject PullingFood_Button;

    [Header("Effect")]
    public GameObject FoodSmokePuffEffect;

    [Header("Sound")]
    public AudioClip click_sound;
    public AudioClip CompleteQuest_sound;

    [Tooltip("Normal Variable")]
    public List<GameObject> allFoodList;//Add-Remove

    private Vector3 randSpawnPos;

    private bool isStopFeed;//for lvup
    
    void Awake()
    {
        // First-play defaults have to be set before LoadGameData, because they set isLoadData and
        // so skip loading from save.
        SetStatusFirstPlay();
        LoadGameData();
        UtilityVirtualPet_GameTesting.LoadDataForTesting();
    }

    void Start()
    {
        SaveTimeFirstPlay();

        StaticVPHome_FeedPetUIController.feedPetUIController = this;
        SetAllLabel();
    }

    void Update()
    {
        //Debug: the editor only, so a player's key press never erases the saved progress.
        #if UNITY_EDITOR
        if (Input.GetKeyDown(KeyCode.A))
        {
            PlayerPrefs.DeleteAll();
            Debug.Log("Delete All PlayerPrefs");
        }
        #endif
    }

    private void SaveTimeFirstPlay()
    {
        // An empty stored value means no first-play time was saved yet, so both timestamps are
        // written only once.
        if(PlayerPrefs.GetString("firstTimePlay") == string.Empty)
        {
            PlayerPrefs.SetString("firstTimePlay", DateTime.Now.ToString());
            PlayerPrefs.SetString("totalTimeSpawnDate", DateTime.Now.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }
    }

    private void SetStatusFirstPlay()
    {
        // A stored value of 0 marks a first run; after the defaults are saved it is set to 1.
        if (PlayerPrefs.GetInt("checkFirstPlayGame") == 0)
        {
            StaticPetStatus_Game.totalFood = 0;
            StaticPetStatus_Game.totalGem = 0;
            
            StaticPetStatus_Game.stageClearReward = 0;

            //Level
            StaticPetStatus_Player.level = 1;
            StaticPetStatus_Player.nowExp = 0;
            StaticPetStatus_Player.numberUnlockSkill = 7;

            //Status Player Value 
            UtilityVirtualPet_Player.CalculateStatus();

            //Food
            StaticPetStatus_Food.levelFood = 1;
            StaticPetStatus_Food.normalFoodSpawnNumber = 0;
            StaticPetStatus_Food.specialFoodSpawnNumber = 0;
            StaticPetStatus_Food.spawnSpeedTime = 0;
            StaticPetStatus_Food.totalTimeSpawn = 0;
            UtilityVirtualPet_FoodHunt.CalculateFoodData();

            //Mission
            StaticPetStatus_Mission.NowMission.nowUnlockMissionNumber = 0;

            //Save Data
            UtilityVirtualPet_SaveLoadGame.SaveData();

            //Mark play.
            PlayerPrefs.SetInt("checkFirstPlayGame", 1);

            StaticPetStatus_Game.isLoadData = true;
        }
    }

    private void LoadGameData()
    {
        // Saved data is only loaded once; later scene loads just recompute the derived player and
        // food values.
        if(StaticPetStatus_Game.isLoadData == false)
        {
            UtilityVirtualPet_SaveLoadGame.LoadData();

            //Calculate Player Data.
            UtilityVirtualPet_Player.CalculateStatus();

            //Calculate Food Data.
            UtilityVirtualPet_FoodHunt.CalculateFoodData();
            UtilityVirtualPet_FoodHunt.CalculateTotalTimeSpawn();

            StaticPetStatus_Game.isLoadData = true;
        }
        else
        {
            //Calculate Player Data.
            UtilityVirtualPet_Player.CalculateStatus();

            //Calculate Food Data.
            UtilityVirtualPet_FoodHunt.CalculateFoodData();
            UtilityVirtualPet_FoodHunt.CalculateTotalTimeSpawn();
        }
    }

    private void OnApplicationPause(bool paused)
    {
        if (paused)
        {
            // Spawn time is brought up to date before saving, so the saved value matches the
            // moment of pausing.
            UtilityVirtualPet_FoodHunt.CalculateTotalTimeSpawn();
            UtilityVirtualPet_SaveLoadGame.SaveData();

        }
    }

    private void OnApplicationQuit()
    {
        UtilityVirtualPet_FoodHunt.CalculateTotalTimeSpawn();
        UtilityVirtualPet_SaveLoadGame.SaveData();
    }

    private void SetAllLabel()
    {
        showLevel_text.text = "LEVEL\n: " + StaticPetStatus_Player.level;
        showFoodNumber_text.text = string.Empty + StaticPetStatus_Game.totalFood;
        foodNeed_text.text = string.Empty + StaticPetStatus_Player.foodNeed;
        // The fill is scaled on x by the exp ratio, e.g. nowExp 30 of maxExp 60 gives a scale of
        // 0.5.
        ExpFill.transform.localScale = new UnityEngine.Vector3((float)(StaticPetStatus_Player.nowExp / StaticPetStatus_Player.maxExp), 1f, 1f);

        // At max level the label reads MAX and the bar shows full, whatever nowExp holds.
        if(StaticPetStatus_Player.level >= StaticPetStatus_Player.maxLevel)
        {
            showLevel_text.text = "LEVEL\n: MAX";
            ExpFill.transform.localScale = new UnityEngine.Vector3(1f, 1f, 1f);
        }
    }

    private void SpawnFood()
    {
        //Check Area.
        randSpawnPos = new Vector3(Random.Range(StaticPetStatus_Home.bound_minX, StaticPetStatus_Home.bound_maxX),
            0.5f, Random.Range(StaticPetStatus_Home.bound_minZ, StaticPetStatus_Home.bound_maxZ));

        var food = Instantiate(foodHome, randSpawnPos, transform.rotation);

        //Spawn Effect
        randSpawnPos.y = FoodSmokePuffEffect.transform.position.y;
        // The puff is spawned at the effect prefab's own height and is removed after 2 seconds.
        Destroy(Instantiate(FoodSmokePuffEffect, randSpawnPos, FoodSmokePuffEffect.transform.rotation), 2);

        //Add List
        AddFoodList(food);
    }

    public void EatFood(GameObject food)
    {
        // Removing first retargets the pet to the next food, or stops it when none is left.
        RemoveFoodList(food);

        if (StaticPetStatus_Player.level < StaticPetStatus_Player.maxLevel)
        {
            StaticPetStatus_Player.nowExp += StaticPetStatus_Player.foodNeed;//Adding EXP.
            ExpFill.transform.localScale = new UnityEngine.Vector3((float)(StaticPetStatus_Player.nowExp / StaticPetStatus_Player.maxExp), 1f, 1f);
        }

        // On level-up the food still on the floor is refunded at foodNeed each and destroyed, and
        // feeding is blocked until ResumeFeed.
        if (StaticPetStatus_Player.nowExp >= StaticPetStatus_Player.maxExp)//Level Up
        {
            StaticPetStatus_Game.totalFood += allFoodList.Count * StaticPetStatus_Player.foodNeed;
            RemoveAllFoodList();
            StopFeed();

            // Leftover exp is not carried over; the level starts again from 0.
            StaticPetStatus_Player.nowExp = 0;
            StaticPetStatus_Player.level++;

            //Set new status player.
            UtilityVirtualPet_Player.CalculateStatus();

            //Unlock skill
            if (VirtualPetEquationFormula.VP_Player.EqUnlockSkillWord(StaticPetStatus_Player.level).Contains("EFFECT"))
            {
                StaticPetStatus_Player.nowUnlockSkill = StaticPetStatus_Player.numberUnlockSkill;
            }

            //Save Data
            UtilityVirtualPet_SaveLoadGame.SaveData();

            StaticVPHome_CharacterMoveController.SetLevelUpMove();

            SetAllLabel();
            // The reward window opens after 6 seconds, near when the 7-second level-up effect
            // sequence ends.
            Invoke("SetActiveWindowLevelUp", 6f);
        }
    }

    public void StopFeed()
    {
        isStopFeed = true;
        tag = "Untagged";
    }

    public void ResumeFeed()
    {
        isStopFeed = false;
        tag = "Player";
    }

    private void SetActiveWindowLevelUp()
    {
        AudioSource.PlayClipAtPoint(CompleteQuest_sound, transform.position);
        StaticVPHome_ButtonController.CloseAllWindow();
        Window_LevelUp.SetActive(true);
        Window_LevelUp_BG.SetActive(true);
    }

    public void FeedFood_Button()
    {
        // At most maxTotalFood foods can be on the floor, and feeding needs enough food in stock and no
        // level-up in progress.
        if (!isStopFeed && StaticPetStatus_Game.totalFood >= StaticPetStatus_Player.foodNeed && allFoodList.Count < StaticPetStatus_Food.maxTotalFood)
        {
            AudioSource.PlayClipAtPoint(click_sound, transform.position);
            StaticPetStatus_Game.totalFood -= StaticPetStatus_Player.foodNeed;
            showFoodNumber_text.text = string.Empty + StaticPetStatus_Game.totalFood;
            SpawnFood();
        }
    }

    public void PullingFoodButton()
    {
        AudioSource.PlayClipAtPoint(click_sound, transform.position);
        for (int i = 0; i < allFoodList.Count; i++)
        {
            // Each food then flies toward the pet; see ActiveMoveToPlayer in VPHome_FoodHome.
            allFoodList[i].SendMessage("ActiveMoveToPlayer");
        }
    }

    public int CheckCountFoodList()
    {
        return allFoodList.Count;
    }

    private void AddFoodList(GameObject food)
    {
        allFoodList.Add(food);

        // Only the first food sets the pet's target; later food waits its turn in list order
        // through RemoveFoodList.
        if(allFoodList.Count == 1)
        {
            StaticVPHome_CharacterMoveController.SetFindFoodMove(food);
            PullingFood_Button.SetActive(true);
        }
    }

    private void RemoveFoodList(GameObject food)
    {
        allFoodList.Remove(food);

        if (allFoodList.Count > 0)
        {
            StaticVPHome_CharacterMoveController.SetFindFoodMove(allFoodList[0]);
        }
        else if(allFoodList.Count == 0)
        {
            StaticVPHome_CharacterMoveController.SetFreeMove_Stop();
            PullingFood_Button.SetActive(false);
        }
    }

    /// <summary>
    /// Destroys every food object without giving exp; the caller refunds them first.
    /// </summary>
    private void RemoveAllFoodList()
    {
        for (int i = 0; i < allFoodList.Count; i++)
        {
            Destroy(allFoodList[i].gameObject);
        }
        PullingFood_Button.SetActive(false);
        allFoodList.Clear();
    }
}
