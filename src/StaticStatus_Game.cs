using UnityEngine;

/// <summary>
/// Gold, gems and settings of the dinosaur simulator. Reward values hold the last amount given,
/// which the effects and texts read.
/// </summary>
public class StaticStatus_Game : MonoBehaviour {
	public static double nowGold;
	public static int nowGem;

	//reward
	public static int valueGemReward;
	public static double valueGoldReward;

	public static bool isLoadData;
	public static int dieCount;

	//setting
	public static bool isMuteBG;
	public static bool isMuteSFX;
}
