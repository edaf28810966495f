using UnityEngine;

/// <summary>
/// This class controls main in player.
/// </summary>
public class VPRace_PlayerController : MonoBehaviour 
{
	[Header("Public Data")]
	public Animator myAnimator;

	[Tooltip("Normal Variable")]
	private float stopDistance;
	private bool isSetRunAnim;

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
	/// Check that the race has started and then start the run animation.
	/// </summary>
	private void CheckStartRun()
	{
		if (StaticPetStatus_Race.isRunning == true && isSetRunAnim == false) 
		{
			isSetRunAnim = true;
			myAnimator.SetFloat ("Run", StaticPetStatus_Race.nowSpeedPlayer);
		}
	}

	/// <summary>
	/// Move the player forward at the current speed.
	/// </summary>
	private void CheckIncreaseSpeed()
	{
		if (isSetRunAnim == true && StaticPetStatus_Race.isGameEnd == false) 
		{
			// The speed value goes through AnimationSpeedPlayer so the run animation can follow a
			// different scale from the movement speed.
			myAnimator.SetFloat ("Run", UtilityVirtualPet_Race.AnimationSpeedPlayer (StaticPetStatus_Race.nowSpeedPlayer));
			transform.Translate (Vector3.forward * StaticPetStatus_Race.nowSpeedPlayer * Time.deltaTime);
		}
	}

	/// <summary>
	/// Detect run run to stop distance.
	/// </summary>
	private void CheckRunToStopDistance()
	{
		// stopDistance stays 0 until SetEndLine sets it, so a finished race without SetEndLine
		// leaves the player where it is.
		if (StaticPetStatus_Race.isGameEnd == true && stopDistance > 0f)
		{
			// After the finish the player keeps the speed it had at the line until it has gone 30
			// more units.
			if (transform.position.z < stopDistance) 
			{
				transform.Translate (Vector3.forward * StaticPetStatus_Race.nowSpeedPlayer * Time.deltaTime);
				myAnimator.SetFloat ("Run", UtilityVirtualPet_Race.AnimationSpeedPlayer (StaticPetStatus_Race.nowSpeedPlayer));
			}
			else 
			{
				// Clearing the speed item time also turns off the boost UI state.
				StaticPetStatus_Race.speedItemTime = 0f;
				StaticPetStatus_Race.nowSpeedPlayer = 0f;
				myAnimator.SetFloat ("Run", 0f);
			}
		}
	}
		
	/// <summary>
	/// Call when pet die.
	/// </summary>
	public void SetDie()
	{
		myAnimator.SetBool ("Die", true);
	}

	/// <summary>
	/// Call when pet arrive end line.
	/// </summary>
	public void SetEndLine()
	{
		StaticVPRace_CameraLookAt.ReleaseCamera ();
		stopDistance = transform.position.z + 30f;
	}
}
