/*
 * Derives food stats from the food and player levels through formula helpers. It also keeps a
 * running count of real seconds spent spawning by storing a timestamp in PlayerPrefs and adding
 * the time since that stamp on each call.
 */
using UnityEngine;

public class UtilityVirtualPet_FoodHunt : MonoBehaviour
{
	public static void CalculateFoodData ()
	{
		StaticPetStatus_Food.upgradeFoodCost = VirtualPetEquationFormula.VP_Food.EqUpgradeFoodCost (StaticPetStatus_Food.levelFood);
		StaticPetStatus_Food.normalFoodIndex = VirtualPetEquationFormula.VP_Food.EqNormalFoodIndex (StaticPetStatus_Food.levelFood);
		StaticPetStatus_Food.specialFoodIndex = VirtualPetEquationFormula.VP_Food.EqSpecialFoodIndex (StaticPetStatus_Player.level);
		// These read the index fields written just above, so the two lines must stay after them.
		StaticPetStatus_Food.normalFoodValue = VirtualPetEquationFormula.VP_Food.EqFoodValue (StaticPetStatus_Food.normalFoodIndex);
		StaticPetStatus_Food.specialFoodValue = VirtualPetEquationFormula.VP_Food.EqFoodValue (StaticPetStatus_Food.specialFoodIndex);
		StaticPetStatus_Food.isCanUpgradeFood = VirtualPetEquationFormula.VP_Food.EqIsCanUpgradeFood ();
		StaticPetStatus_Food.showWordUpgradeFood = VirtualPetEquationFormula.VP_Food.EqShowWordUpgradeFood ();
	}

	public static void CalculateTotalTimeSpawn ()
	{
		// The first call only stores the stamp; later calls add the seconds since it, e.g. a stamp
		// 30 s old adds 30.
		if (PlayerPrefs.GetString ("totalTimeSpawnDate") != string.Empty) {
			// The stamp is written and parsed with the invariant culture, so a change of the device's
			// language or region still reads it back.
			StaticPetStatus_Food.totalTimeSpawn += (System.DateTime.Now - System.Convert.ToDateTime (PlayerPrefs.GetString ("totalTimeSpawnDate"), System.Globalization.CultureInfo.InvariantCulture)).TotalSeconds;
			// Resetting the stamp to now keeps the next call from counting the same interval
			// again.
			PlayerPrefs.SetString ("totalTimeSpawnDate", System.DateTime.Now.ToString (System.Globalization.CultureInfo.InvariantCulture));
		} else {
			PlayerPrefs.SetString ("totalTimeSpawnDate", System.DateTime.Now.ToString (System.Globalization.CultureInfo.InvariantCulture));
		}
	}

	public static void SaveTotalTimeSpawnDate ()
	{
		PlayerPrefs.SetString ("totalTimeSpawnDate", System.DateTime.Now.ToString (System.Globalization.CultureInfo.InvariantCulture));
	}
}
