using UnityEngine;
using System.Collections.Generic;
using TextFx;

/// <summary>
/// This class controls effects in the race at Virtual Pet.
/// </summary>
public class VPRace_MainEffectController : MonoBehaviour 
{
	[Header("UI Object")]
	public TextFxUGUI RaceCountdown_text;
	public GameObject Window_GameOver;
	public GameObject Window_StageClear;
	
	[Header("Effect & Object")]
	public GameObject VPBoomEffect;
	public GameObject AllPointsBoomEffect;
	public List<GameObject> AllPoints;

	[Header("Sound")]
	public AudioClip countSound;
	public AudioClip goSound;
	public AudioClip gameOverSound;
	public AudioClip stageClearSound;
	public AudioClip Boom_Sound;

	[Tooltip("Normal Variable")]
	private float raceCountdownTime;

	private bool isRaceCountdown;
	private bool isPlayBoom;
	
	private string raceCountdownText = string.Empty;
	private float boomTime;

	/// <summary>
	/// Use for initialization
	/// </summary>
	void Start()
	{
		// This registers the instance used by the static wrapper, so the wrapper's calls fail
		// before this Start runs.
		StaticVPRace_MainEffectController.mainEffectController = this;
		LoadAllPoints ();
		// The 0.5 s delay plus the 3.2 s countdown gives a short blank pause before "3" appears.
		Invoke ("StartCountdownEffect", 0.5f);
	}

	/// <summary>
	/// This function is called every frame
	/// </summary>
	void Update()
	{
		CheckCountDownEffect ();
		CheckBoom ();
	}

	/// <summary>
	/// Used to start countdown.
	/// </summary>
	public void StartCountdownEffect()
	{
		isRaceCountdown = true;
		// Starting at 3.2 rather than 3 gives a 0.2 s gap before "3" is shown; each later digit
		// then takes one second.
		raceCountdownTime = 3.2f;
	}

	/// <summary>
	/// Used to start game over effect.
	/// </summary>
	public void StartGameOverEffect()
	{
		// The lose count grows by one for each loss and is reset to zero on any clear.
		StaticPetStatus_Race.countLose++;
		Window_GameOver.SetActive (true);
		AudioSource.PlayClipAtPoint (gameOverSound, transform.position, 0.7f);
		Invoke ("DelayGoToHomeScene",2.5f);
	}

	/// <summary>
	/// Used to start stage clear effect.
	/// </summary>
	public void StartStageClearEffect()
	{
		StaticPetStatus_Race.countLose = 0;
		// Only the next unlockable mission advances progress and pays the full reward. Replays pay
		// a third, rounded down, for example 100 pays 33.
		if (StaticPetStatus_Mission.NowMission.missionNumber == StaticPetStatus_Mission.NowMission.nowUnlockMissionNumber + 1) 
		{
			StaticPetStatus_Mission.NowMission.nowUnlockMissionNumber ++;
			StaticPetStatus_Game.stageClearReward = StaticPetStatus_Mission.NowMission.rewardClear;
			UtilityVirtualPet_SaveLoadGame.SaveData ();
		}
		else 
		{
			StaticPetStatus_Game.stageClearReward = Mathf.Floor (StaticPetStatus_Mission.NowMission.rewardClear / 3f);
			UtilityVirtualPet_SaveLoadGame.SaveData ();
		}
		Window_StageClear.SetActive (true);
		AudioSource.PlayClipAtPoint(stageClearSound, transform.position, 0.7f);

		// Explosions repeat every 0.3–0.5 s until the scene changes 2.5 s later.
		isPlayBoom = true;
		boomTime = 0.5f;
		Invoke ("DelayGoToHomeScene", 2.5f);
	}

	/// <summary>
	/// Delay before going to the home scene.
	/// </summary>
	private void DelayGoToHomeScene()
	{
		StaticVPRace_ButtonController.GoToHomeScene ();
	}

	/// <summary>
	/// Used to load all points.
	/// </summary>
	private void LoadAllPoints()
	{
		// Every direct child of AllPointsBoomEffect becomes a possible explosion spawn point.
		foreach (Transform child in AllPointsBoomEffect.transform) 
		{
			AllPoints.Add (child.gameObject);
		}
	}

	/// <summary>
	/// Used to check boom.
	/// </summary>
	private void CheckBoom()
	{
		if (isPlayBoom == true) 
		{
			boomTime -= Time.deltaTime;
			if (boomTime <= 0f) 
			{
				boomTime = Random.Range (0.3f, 0.5f);
				// Each explosion instance is destroyed after 2 s. AllPoints must not be empty, or
				// the index is out of range.
				Destroy (Instantiate (VPBoomEffect, AllPoints [Random.Range(0, AllPoints.Count)].transform.position, VPBoomEffect.transform.rotation), 2f);
				AudioSource.PlayClipAtPoint (Boom_Sound, transform.position);
				StaticVPHome_CameraEffect.BoomShake ();
			}		
		}
	}

	/// <summary>
	/// Used to check the count down effect.
	/// </summary>
	private void CheckCountDownEffect()
	{
		// Each step fires once because it checks the text set by the step before it. "GO" also
		// sets isRunning, which ends this block.
		if (StaticPetStatus_Race.isRunning == false && isRaceCountdown == true) 
		{
			raceCountdownTime -= Time.deltaTime;
			if (raceCountdownTime <= 3f && raceCountdownText == string.Empty) 
			{
				raceCountdownText = "3";
				RaceCountdown_text.text = raceCountdownText;
				RaceCountdown_text.gameObject.SetActive (true);
				RaceCountdown_text.AnimationManager.PlayAnimation (0f);
				AudioSource.PlayClipAtPoint (countSound, transform.position, 0.7f);
			}
			else if (raceCountdownTime <= 2f && raceCountdownText == "3") 
			{
				raceCountdownText = "2";
				RaceCountdown_text.text = raceCountdownText;
				RaceCountdown_text.gameObject.SetActive (true);
				RaceCountdown_text.AnimationManager.PlayAnimation (0f);
				AudioSource.PlayClipAtPoint (countSound, transform.position, 0.7f);
			}
			else if (raceCountdownTime <= 1f && raceCountdownText == "2") 
			{
				raceCountdownText = "1";
				RaceCountdown_text.text = raceCountdownText;
				RaceCountdown_text.gameObject.SetActive (true);
				RaceCountdown_text.AnimationManager.PlayAnimation (0f);
				AudioSource.PlayClipAtPoint (countSound, transform.position, 0.7f);
			}
			else if (raceCountdownTime <= 0f) 
			{
				raceCountdownText = "GO";
				RaceCountdown_text.text = raceCountdownText;
				RaceCountdown_text.gameObject.SetActive (true);
				RaceCountdown_text.AnimationManager.PlayAnimation (0f);
				AudioSource.PlayClipAtPoint(goSound, transform.position, 0.7f);
				StaticPetStatus_Race.isRunning = true;
			}
		}
	}

}

/// <summary>
/// This class is for calling functions publicly without sacrificing CPU processing.
/// </summary>
public static class StaticVPRace_MainEffectController
{
	/// <summary>
	/// This is set by VPRace_MainEffectController.Start and is null until then.
	/// </summary>
	public static VPRace_MainEffectController mainEffectController;

	/// <summary>
	/// Used to start countdown.
	/// </summary>
	public static void StartCountdownEffect()
	{
		mainEffectController.StartCountdownEffect ();
	}

	/// <summary>
	/// Used to start game over effect.
	/// </summary>
	public static void StartGameOverEffect()
	{
		mainEffectController.StartGameOverEffect ();
	}

	/// <summary>
	/// Used to start stage clear effect.
	/// </summary>
	public static void StartStageClearEffect()
	{
		mainEffectController.StartStageClearEffect ();
	}
}
