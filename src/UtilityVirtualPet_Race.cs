using UnityEngine;

/// <summary>The race's speed rules: a stage's speed scale, range conversion and the run animation's speed.</summary>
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
