using UnityEngine;

/// <summary>
/// The displayed stats of the selected character, written by Utility_ResultPlayerAbility.
/// </summary>
public class StaticStatus_ResultPlayerAbility : MonoBehaviour {
	public static float AbilityHP_nowAbility;
	public static float AbilityHP_nextAbility;
	public static float AbilityAttack_nowAbility;
	public static float AbilityAttack_nextAbility;
	public static float AbilityEnergy_nowAbility;
	public static float AbilityEnergy_nextAbility;

	public static float resultHP;
	public static float resultAttack;
	public static float resultEnergy;
}
