/*
 * Drives the player's side of the race and keeps the shared StaticPetStatus_Race fields current.
 * Awake seeds those fields and the speed ranges from player and mission data, then each frame the
 * tap cooldown, rank, speed-item timer, stamina recovery and speed decay are updated in turn
 * before the speed percent is turned into nowSpeedPlayer and the HUD is redrawn.
 * TapToIncreaseSpeed is the input path: it spends stamina to raise the speed percent and fills the
 * speed-item meter. Touching a collider tagged EndLine ends the race and hands off to the effect
 * and player controllers.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// This class controls the status of the player.
/// </summary>
public class VPRace_PlayerStatusController : MonoBehaviour 
{
	[Header("UI Object")]
	public Text ShowPos_text;
	public Text ShowHP_text;
	public Text ShowSpeed_text;
	public GameObject HPFill;
	public GameObject SpeedFill;
	public GameObject RaceProgressFill;

	[Header("All Dino")]
	public GameObject dino_1;
	public GameObject dino_2;
	public GameObject dino_3;

	[Header("GameController")]
	public VPRace_PlayerController playerController;
	public VPRace_PlayerController_Effect playerController_Effect;

	[Tooltip("Normal Variable")]
	private int nowPos = 4;
	
	/// <summary>
	/// The start z, subtracted from the current z so that progress counts distance run rather than
	/// world position.
	/// </summary>
	private float offsetRaceProgress;
	private float nowRaceProgress;
	private float maxRaceProgress;
	
	private float nowSpeedPercent;
	
	private float lowStaminaValue;
	private float staminaRecoveryValue;
	private float maxStamina;
	private float staminaPerTap;
	private float speedIncreasePerTap;
	private float speedDecreasePerSec;

	/// <summary>
	/// Load data
	/// </summary>
	void Awake()
	{
		UtilityVirtualPet_GameTesting.LoadDataForTesting ();
		LoadData ();
	}

	/// <summary>
	/// Use for initialization
	/// </summary>
	void Start()
	{

	}

	/// <summary>
	/// This function is called every frame
	/// </summary>
	void Update() 
	{
		// CalculateRunSpeed runs after CheckStaminaAndSpeed, so this frame's speed already
		// includes this frame's decay.
		CheckDelayTapTime ();
		CheckPosPlayer ();
		CheckSpeedItemTime ();
		CheckStaminaAndSpeed ();
		CalculateRunSpeed ();
		SetAllLabel ();
	}
	
	/// <summary>
	/// Used to detect collision within the collider.
	/// </summary>
	/// <param name="col">Collider.</param>
	private void OnTriggerEnter(Collider col)
	{
		// isGameEnd is set first, which freezes CheckPosPlayer, so the rank checked here is also
		// the rank that stays on screen.
		if (col.tag == "EndLine") 
		{
			StaticPetStatus_Race.isGameEnd = true;
			if (nowPos == 1) 
			{
				StaticVPRace_MainEffectController.StartStageClearEffect ();
				playerController.SetEndLine ();
			} 
			else 
			{
				StaticVPRace_MainEffectController.StartGameOverEffect ();
				playerController.SetEndLine ();
			}
		}
	}

	/// <summary>
	/// Used to load data.
	/// </summary>
	private void LoadData()
	{
		StaticPetStatus_Race.nowStamina = (float)StaticPetStatus_Player.nowHP;
		staminaPerTap = StaticPetStatus_Mission.NowMission.staminaPerTap;
		nowSpeedPercent = 0f;
		// Both values come from the starting stamina; with 200 HP, 30% low stamina and 10%
		// recovery, the low-stamina exit threshold is 60 and recovery is 20 per second.
		lowStaminaValue = Mathf.Round (StaticPetStatus_Race.nowStamina * StaticPetStatus_Player.lowStaminaPercent / 100f);
		staminaRecoveryValue = Mathf.Round (StaticPetStatus_Race.nowStamina * StaticPetStatus_Player.staminaRecoveryPercent / 100f);
		maxStamina = StaticPetStatus_Race.nowStamina;
		
		StaticPetStatus_Race.isRunning = false;
		StaticPetStatus_Race.isGameEnd = false;
		StaticPetStatus_Race.isLowStamina = false;
		StaticPetStatus_Race.nowPlayerPos = 4;
		StaticPetStatus_Race.speedItemActivePercent = 0f;
		StaticPetStatus_Race.speedItemTime = 0f;
		StaticPetStatus_Race.nowSpeedPlayer = 0f;
		
		speedIncreasePerTap = StaticPetStatus_Player.speedIncreasePerTapPercent;
		speedDecreasePerSec = StaticPetStatus_Player.speedDecreasePerSecPercent;
		
		// Progress is 0 at spawn; with a start z of 5 and an end line at 505, maxRaceProgress is
		// 500.
		offsetRaceProgress = transform.position.z;
		nowRaceProgress = transform.position.z - offsetRaceProgress;
		maxRaceProgress = StaticPetStatus_Race.distanceSpawnEndLine - offsetRaceProgress;

		StaticPetStatus_Race.minRunSpeedStage = UtilityVirtualPet_Race.CalculateMinSpeedStage (StaticPetStatus_Mission.NowMission.minSpeedEnemy, StaticPetStatus_Mission.NowMission.maxSpeedEnemy);
		StaticPetStatus_Race.maxRunSpeedStage = UtilityVirtualPet_Race.CalculateMaxSpeedStage (StaticPetStatus_Mission.NowMission.minSpeedEnemy, StaticPetStatus_Mission.NowMission.maxSpeedEnemy);
		
		// The player's speed stat is clamped into the stage range and then raised by a fifth of
		// its distance above the stage minimum; with stage 10 to 50 and speed 30, the value 34 is
		// mapped into the game speed range.
		float clampSpeedPlayer = Mathf.Clamp ((float)StaticPetStatus_Player.nowSpeed, StaticPetStatus_Race.minRunSpeedStage, StaticPetStatus_Race.maxRunSpeedStage);
		float rangeSpeed = (clampSpeedPlayer - StaticPetStatus_Race.minRunSpeedStage) * 0.2f;
		
		StaticPetStatus_Race.minRunSpeedPlayer = StaticPetStatus_Race.minRunSpeedGame;
		StaticPetStatus_Race.maxRunSpeedPlayer = UtilityVirtualPet_Race.ConvertRange (clampSpeedPlayer + rangeSpeed, StaticPetStatus_Race.minRunSpeedStage, StaticPetStatus_Race.maxRunSpeedStage, StaticPetStatus_Race.minRunSpeedGame, StaticPetStatus_Race.maxRunSpeedGame);
		StaticPetStatus_Race.minRunSpeedEnemy = UtilityVirtualPet_Race.ConvertRange (StaticPetStatus_Mission.NowMission.minSpeedEnemy, StaticPetStatus_Race.minRunSpeedStage, StaticPetStatus_Race.maxRunSpeedStage, StaticPetStatus_Race.minRunSpeedGame, StaticPetStatus_Race.maxRunSpeedGame);
		StaticPetStatus_Race.maxRunSpeedEnemy = UtilityVirtualPet_Race.ConvertRange (StaticPetStatus_Mission.NowMission.maxSpeedEnemy, StaticPetStatus_Race.minRunSpeedStage, StaticPetStatus_Race.maxRunSpeedStage, StaticPetStatus_Race.minRunSpeedGame, StaticPetStatus_Race.maxRunSpeedGame);
	}

	/// <summary>
	/// Used to set all labels.
	/// </summary>
	private void SetAllLabel()
	{
		ShowPos_text.text = "POS\n: " + nowPos + "/4";
		ShowHP_text.text = Mathf.Round (StaticPetStatus_Race.nowStamina) + string.Empty;
		ShowSpeed_text.text = Mathf.Round (nowSpeedPercent) + "%";
		// The progress bar's x scale stays between 0 and 1 because progress is clamped to
		// maxRaceProgress, even after the player runs past the end line.
		HPFill.transform.localScale = new Vector3 (StaticPetStatus_Race.nowStamina / maxStamina,1f,1f);
		SpeedFill.transform.localScale = new Vector3 (nowSpeedPercent / 100f,1f,1f);
		nowRaceProgress = Mathf.Clamp (transform.position.z - offsetRaceProgress, 0f, maxRaceProgress);
		RaceProgressFill.transform.localScale = new Vector3 (nowRaceProgress / maxRaceProgress,1f,1f);
	}

	/// <summary>
	/// Used to start race.
	/// </summary>
	private void StartRace()
	{
		StaticPetStatus_Race.isRunning = true;
	}

	/// <summary>
	/// Used to check the player's position
	/// </summary>
	private void CheckPosPlayer()
	{
		if (StaticPetStatus_Race.isGameEnd == true) 
		{
			return;
		}
		// Equal z does not count as ahead, so a tie leaves the player behind that dino.
		nowPos = 4;
		if (transform.position.z > dino_1.transform.position.z) {
			nowPos --;
		}
		if (transform.position.z > dino_2.transform.position.z) {
			nowPos --;
		}
		if (transform.position.z > dino_3.transform.position.z) {
			nowPos --;
		}
		StaticPetStatus_Race.nowPlayerPos = nowPos;
	}

	/// <summary>
	/// Used to check delay tap time.
	/// </summary>
	private void CheckDelayTapTime()
	{
		// The timer can go slightly below zero; TapToIncreaseSpeed treats any value at or below
		// zero as ready.
		if (StaticPetStatus_Race.delayTapTime > 0f) 
		{
			StaticPetStatus_Race.delayTapTime -= Time.deltaTime;
		}
	}

	/// <summary>
	/// Used to catch tap control to increase speed player.
	/// </summary>
	public void TapToIncreaseSpeed()
	{
		// Taps are ignored before GO, after the end line, and within 0.05 s of the last accepted
		// tap.
		if (StaticPetStatus_Race.isGameEnd == true || StaticPetStatus_Race.isRunning == false || StaticPetStatus_Race.delayTapTime > 0f) 
		{
			return;
		}
		StaticPetStatus_Race.delayTapTime = 0.05f;
			
		// While the speed item runs, taps raise speed without spending stamina or filling the
		// meter.
		if (StaticPetStatus_Race.speedItemTime > 0f)
		{
			nowSpeedPercent = Mathf.Clamp (nowSpeedPercent + speedIncreasePerTap, 0f, 100f);
		} 
		else if (StaticPetStatus_Race.nowStamina > 0f && StaticPetStatus_Race.isLowStamina == false)
		{
			StaticPetStatus_Race.nowStamina = Mathf.Clamp (StaticPetStatus_Race.nowStamina - staminaPerTap, 0f, maxStamina);
			nowSpeedPercent = Mathf.Clamp (nowSpeedPercent + speedIncreasePerTap, 0f, 100f);
			// With 10% per tap, the tenth tap reaches 100%, adds speedItemDuration to the timer
			// and gives a bonus of four taps' worth of speed.
			if (StaticPetStatus_Race.speedItemTime <= 0f) 
			{
				StaticPetStatus_Race.speedItemActivePercent = Mathf.Clamp (StaticPetStatus_Race.speedItemActivePercent + StaticPetStatus_Player.speedItemPercentPerTap, 0f, 100f);
				if (StaticPetStatus_Race.speedItemActivePercent >= 100f) 
				{
					StaticPetStatus_Race.speedItemTime += StaticPetStatus_Race.speedItemDuration;
					nowSpeedPercent = Mathf.Clamp (nowSpeedPercent + (speedIncreasePerTap * 4f), 0f, 100f);
				}
			}

			// At zero stamina, taps stay blocked until CheckStaminaAndSpeed recovers stamina to
			// lowStaminaValue.
			if (StaticPetStatus_Race.nowStamina <= 0f) 
			{
				StaticPetStatus_Race.isLowStamina = true;
			}
		}
	}
	
	/// <summary>
	/// Changed Stamina and Speed rate when not tapped.
	/// </summary>
	private void CheckStaminaAndSpeed()
	{
		// This runs every frame, including during the countdown; with a 20% per second decay,
		// speed falls from 100% to 0 in 5 s.
		StaticPetStatus_Race.nowStamina = Mathf.Clamp (StaticPetStatus_Race.nowStamina + (staminaRecoveryValue * Time.deltaTime), 0f, maxStamina);
		nowSpeedPercent = Mathf.Clamp (nowSpeedPercent - (speedDecreasePerSec * Time.deltaTime), 0f, 100f);

		if (StaticPetStatus_Race.isLowStamina == true && StaticPetStatus_Race.nowStamina >= lowStaminaValue)
		{
			StaticPetStatus_Race.isLowStamina = false;
		}
	}

	/// <summary>
	/// Checking Speed Item Time.
	/// </summary>
	private void CheckSpeedItemTime()
	{
		// When the timer expires, the meter is also reset, so the next item must be filled from
		// empty.
		if (StaticPetStatus_Race.speedItemTime > 0f)
		{
			StaticPetStatus_Race.speedItemTime -= Time.deltaTime;
			if (StaticPetStatus_Race.speedItemTime <= 0f)
			{
				StaticPetStatus_Race.speedItemTime = 0f;
				StaticPetStatus_Race.speedItemActivePercent = 0f;
			}
		}
	}

	/// <summary>
	/// Used to calculate the current speed.
	/// </summary>
	private void CalculateRunSpeed()
	{
		if (StaticPetStatus_Race.isRunning == true && StaticPetStatus_Race.isGameEnd == false) 
		{
			// The speed percent is mapped linearly: 50% between 2 and 10 gives 6. After the end
			// line this stops, so nowSpeedPlayer keeps its last value while the player runs on.
			StaticPetStatus_Race.nowSpeedPlayer = StaticPetStatus_Race.minRunSpeedPlayer + (StaticPetStatus_Race.maxRunSpeedPlayer - StaticPetStatus_Race.minRunSpeedPlayer) * (nowSpeedPercent) * 0.01f;
		}
	}

}
