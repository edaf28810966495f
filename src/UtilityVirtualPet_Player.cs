using UnityEngine;

public class UtilityVirtualPet_Player : MonoBehaviour
{
	/// <summary>
	/// Derives the status from level: a feed costs and gives foodNeed = level, and maxExp is ten
	/// feeds. Once the unlock-all pack is bought every skill counts as unlocked.
	/// </summary>
	public static void CalculateStatus ()
	{
		int level = StaticPetStatus_Player.level;
		StaticPetStatus_Player.nowHP = VirtualPetEquationFormula.VP_Player.EqHP (level) * 2d;
		StaticPetStatus_Player.nowSpeed = VirtualPetEquationFormula.VP_Player.EqSpeed (level);
		StaticPetStatus_Player.foodNeed = level;
		StaticPetStatus_Player.maxExp = level * 10;
		StaticPetStatus_Player.numberUnlockSkill = VirtualPetEquationFormula.VP_Player.EqNumberUnlockSkill (level);
		if (PlayerPrefs.GetInt ("unlockAllSkill") == 1) {
			StaticPetStatus_Player.numberUnlockSkill = StaticPetStatus_Player.skillName.Length - 1;
		}
	}
}
