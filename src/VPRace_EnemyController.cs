using UnityEngine;

/// <summary>
/// This class control all enemy in scene.
/// </summary>
public class VPRace_EnemyController : MonoBehaviour 
{
	[Header("Enemy Model")]
	public GameObject[] enemyModels;

	[Header("Public Data")]
	public Animator myAnimator;

	[Tooltip("Normal Variable")]
	private bool isSetRunAnim;
	private bool isStopRun;
	private float speedRun;
	private float randomSpeedTime;
	private float stopDistance;
	
	/// <summary>
	/// Load enemy
	/// </summary>
	void Awake()
	{
		LoadEnemyModel ();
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
		CheckStartRun ();
		CheckIncreaseSpeed ();
		CheckRunToStopDistance ();
	}

	/// <summary>
	/// Load the enemy based on the selected mission.
	/// </summary>
	private void LoadEnemyModel()
	{
		// Only the first name in the mission's enemy list is matched; when no prefab matches, the
		// existing child model and its animator stay in place.
		for (int i = 0; i < enemyModels.Length; i++)
		{
			if (StaticPetStatus_Mission.NowMission.enemyName[0] == enemyModels [i].name)
			{
				// The placeholder model must be child 0 and the new model needs its Animator on
				// its own first child, or myAnimator ends up null.
				Destroy (gameObject.transform.GetChild (0).gameObject);
				GameObject enemy = Instantiate (enemyModels [i], enemyModels [i].transform.position, enemyModels [i].transform.rotation);
				enemy.transform.SetParent (gameObject.transform);
				enemy.transform.localPosition = Vector3.zero;
				myAnimator = enemy.transform.GetChild(0).GetComponent<Animator>();
				// Setting i to the length ends the loop after the first match, so a second prefab
				// with the same name is never spawned.
				i = enemyModels.Length;
			}
		}
	}

	/// <summary>
	/// Check that the race has started and then start the run animation.
	/// </summary>
	private void CheckStartRun()
	{
		if (StaticPetStatus_Race.isRunning == true && isSetRunAnim == false && isStopRun == false) 
		{
			isSetRunAnim = true;
			// Rivals run 30 units past the end line before stopping, the same overrun the player
			// gets in SetEndLine.
			stopDistance = StaticPetStatus_Race.distanceSpawnEndLine + 30f;
			myAnimator.SetFloat ("Run", speedRun);
		}
	}

	/// <summary>
	/// Move the enemy forward at its current speed.
	/// </summary>
	private void CheckIncreaseSpeed()
	{
		if (isSetRunAnim == true && isStopRun == false) 
		{
			CheckRandomSpeed ();
			myAnimator.SetFloat ("Run", speedRun);
			transform.Translate (Vector3.forward * speedRun * Time.deltaTime);
		}
	}

	/// <summary>
	/// Randomize the speed of the enemy.
	/// </summary>
	private void CheckRandomSpeed()
	{
		randomSpeedTime = randomSpeedTime - Time.deltaTime;
		if (randomSpeedTime <= 0f) 
		{
			// The int overload of Random.Range excludes the maximum, so the next speed change
			// comes after 1, 2 or 3 whole seconds.
			randomSpeedTime = Random.Range (1, 4);
			// When the player leads, the speed floor rises toward the top. For example, with min
			// 10 and max 20 the floor is 30 / 1.5 = 20, so the rival runs at max speed.
			if (StaticPetStatus_Race.nowPlayerPos == 1) 
			{
				float speedRange = (StaticPetStatus_Race.minRunSpeedEnemy + StaticPetStatus_Race.maxRunSpeedEnemy) / 1.5f;
				speedRun = Random.Range (speedRange, StaticPetStatus_Race.maxRunSpeedEnemy);
			}
			else 
			{
				speedRun = Random.Range (StaticPetStatus_Race.minRunSpeedEnemy, StaticPetStatus_Race.maxRunSpeedEnemy);
			}
		}
	}

	/// <summary>
	/// Stop the enemy once it passes the stop distance.
	/// </summary>
	private void CheckRunToStopDistance()
	{
		if (isSetRunAnim == true && isStopRun == false) 
		{
			// Speed is set to zero as well as stopping, so the "Run" animator parameter drops to
			// idle.
			if (transform.position.z >= stopDistance) 
			{
				isStopRun = true;
				speedRun = 0f;
				myAnimator.SetFloat ("Run", speedRun);
			}
		}
	}

}
