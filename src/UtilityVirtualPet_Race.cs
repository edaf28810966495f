using UnityEngine;

/// <summary>
/// A stage's speed scale runs from its slowest rival to two rival spreads above its fastest, so
/// rivals run 5 to 10 in game units and a pet at the stage's unlock level (speed level+10) tops
/// out at 15.5 to 17; tapping steadily about 4 times a second or more wins.
/// </summary>
public class UtilityVirtualPet_Race : MonoBehaviour
{
	public static float ConvertRange (float value, float fromMin, float fromMax, float toMin, float toMax)
	{
		return toMin + (value - fromMin) * (toMax - toMin) / (fromMax - fromMin);
	}

	public static float CalculateMinSpeedStage (float minSpeedEnemy, float maxSpeedEnemy)
	{
		return minSpeedEnemy;
	}

	public static float CalculateMaxSpeedStage (float minSpeedEnemy, float maxSpeedEnemy)
	{
		return maxSpeedEnemy + (maxSpeedEnemy - minSpeedEnemy) * 2f;
	}

	/// <summary>
	/// The run animation follows the speed, capped at the game's top speed.
	/// </summary>
	public static float AnimationSpeedPlayer (float speed)
	{
		return Mathf.Clamp (speed, 0f, StaticPetStatus_Race.maxRunSpeedGame);
	}
}
