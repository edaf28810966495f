using UnityEngine;

/// <summary>
/// Reward values hold the last amount given, which the effects and texts read.
/// </summary>
public class StaticPetStatus_Game : MonoBehaviour
{
	//total food and gem
	public static double totalFood;
	public static double totalGem;

	//reward
	public static double valueFoodReward;
	public static double valueGemReward;
	public static double stageClearReward;

	//load data
	public static bool isLoadData;
}
