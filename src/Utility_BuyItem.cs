using UnityEngine;

/// <summary>
/// Grants shop packs on StaticStatus_Game. The project's own prices: gem packs pack_1/2/3 give
/// 100/550/1200 gems, packExtra_1/2 give 300/1000 once; gold packs moreGold_1/2/3 cost 10/50/200
/// gems for 1000/6000/30000 gold.
/// </summary>
public class Utility_BuyItem : MonoBehaviour {

	/// <summary>
	/// Unknown pack names change nothing; valueGemReward keeps the last amount credited.
	/// </summary>
	public static void BuyGemPack (string pack) {
		if (pack == "pack_1") {
			StaticStatus_Game.valueGemReward = 100;
			StaticStatus_Game.nowGem += StaticStatus_Game.valueGemReward;
		} else if (pack == "pack_2") {
			StaticStatus_Game.valueGemReward = 550;
			StaticStatus_Game.nowGem += StaticStatus_Game.valueGemReward;
		} else if (pack == "pack_3") {
			StaticStatus_Game.valueGemReward = 1200;
			StaticStatus_Game.nowGem += StaticStatus_Game.valueGemReward;
		} else if (pack == "packExtra_1") {
			StaticStatus_Game.valueGemReward = 300;
			StaticStatus_Game.nowGem += StaticStatus_Game.valueGemReward;
			PlayerPrefs.SetInt ("buyExtra_1", 1);
		} else if (pack == "packExtra_2") {
			StaticStatus_Game.valueGemReward = 1000;
			StaticStatus_Game.nowGem += StaticStatus_Game.valueGemReward;
			PlayerPrefs.SetInt ("buyExtra_2", 1);
		} else if (pack == "ultimateCharacter") {
			StaticStatus_Player.Character_2.isUnlock = true;
		} else if (pack == "removeAds") {
			PlayerPrefs.SetInt ("removeAds", 1);
		}
	}

	//==== Check Price Before Buy ====//
	public static int CheckPriceGold (string pack) {
		int priceGem = 0;

		if (pack == "moreGold_1") {
			priceGem = 10;
		} else if (pack == "moreGold_2") {
			priceGem = 50;
		} else if (pack == "moreGold_3") {
			priceGem = 200;
		}

		return priceGem;
	}

	//==== Buy Gold Pack ====//
	public static void BuyGoldPack (string pack) {
		// Gold packs are paid in gems; unknown packs cost 0 and give nothing.
		StaticStatus_Game.nowGem -= CheckPriceGold (pack);

		if (pack == "moreGold_1") {
			StaticStatus_Game.valueGoldReward = 1000;
		} else if (pack == "moreGold_2") {
			StaticStatus_Game.valueGoldReward = 6000;
		} else if (pack == "moreGold_3") {
			StaticStatus_Game.valueGoldReward = 30000;
		}

		if (CheckPriceGold (pack) > 0) {
			StaticStatus_Game.nowGold += StaticStatus_Game.valueGoldReward;
		}
	}
}
