/*
 * Applies purchases to shared game state: gem packs add a fixed reward to the gem total, two
 * unlock packs store a flag in PlayerPrefs, and spending subtracts a looked-up price from the gem
 * total.
 */
using UnityEngine;

public class UtilityVirtualPet_BuyItem : MonoBehaviour
{
	public static void BuyGemPack (string pack)
	{
		// valueGemReward keeps the last pack's amount; an unknown name changes neither field.
		if (pack == "pack_1") {
			StaticPetStatus_Game.valueGemReward = 80;
			StaticPetStatus_Game.totalGem += StaticPetStatus_Game.valueGemReward;
		} else if (pack == "pack_2") {
			StaticPetStatus_Game.valueGemReward = 600;
			StaticPetStatus_Game.totalGem += StaticPetStatus_Game.valueGemReward;
		} else if (pack == "pack_3") {
			StaticPetStatus_Game.valueGemReward = 2400;
			StaticPetStatus_Game.totalGem += StaticPetStatus_Game.valueGemReward;
		}

		if (pack == "unlockAllSkill") {
			PlayerPrefs.SetInt ("unlockAllSkill", 1);
		} else if (pack == "removeAds") {
			PlayerPrefs.SetInt ("removeAds", 1);
		}
	}

	//==== Check Price Before Buy ====//
	public static int CheckPriceGold (string pack)
	{
		var priceGold = 0;      
        
		if (pack == "speedSpawn") {
			priceGold = 30;
		}

		return priceGold;
	}

	//==== Buy Gold Pack ====//
	public static void BuyGoldPack (string pack)
	{
		// Unknown packs are priced 0, so totalGem stays the same.
		StaticPetStatus_Game.totalGem -= CheckPriceGold (pack);

		if (pack == "speedSpawn") {

		}
	}
}
