/*
 * Static race state: the player's position, the run and end flags, stamina and tap timing, the
 * speed item timer and speed ranges. Only the game-wide speed range and a few defaults are preset;
 * the stage, player and enemy ranges start at 0 until assigned.
 */
using UnityEngine;

public class StaticPetStatus_Race : MonoBehaviour
{
	//normal variable in race
	public static int nowPlayerPos = 4;
	public static int countLose = 0;
	public static bool isRunning = false;
	public static bool isGameEnd = false; 
	public static float distanceSpawnEndLine = 600f;

	//stamina, tap, speed variable
	public static float nowStamina;
	public static bool isLowStamina = false;
	public static float delayTapTime;
	public static float nowSpeedPlayer;

	//speed item variable
	public static float speedItemActivePercent;
	/// <summary>
	/// The speed item lasts 5 seconds, tracked against speedItemTime.
	/// </summary>
	public static float speedItemDuration = 5f;
	public static float speedItemTime;

	//run speed Stage, Player, Enemy variable
	public static float minRunSpeedGame = 5f;
	/// <summary>
	/// The game-wide bounds span 5 to 20.
	/// </summary>
	public static float maxRunSpeedGame = 20f;

	public static float minRunSpeedStage; 
	public static float maxRunSpeedStage;

	public static float minRunSpeedPlayer; 
	public static float maxRunSpeedPlayer;

	public static float minRunSpeedEnemy; 
	public static float maxRunSpeedEnemy;
}
