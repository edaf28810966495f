/*
 * Routes gem-shop purchases and restores to the IAP controller and applies their results.
 * unlockAllSkill and removeAds are one-time packs gated by PlayerPrefs flags, where 0 or a missing
 * key means not owned. Any other pack name is treated as consumable and can be bought again.
 * Success and restore callbacks apply the pack through UtilityVirtualPet_BuyItem.BuyGemPack,
 * update sold-out labels and notify RemoveAdsController by message.
 */
using UnityEngine;

// This script attach to "BuyGemButtonController"
public class VPHunt_BuyGemButtonController : MonoBehaviour
{
	public VPHunt_ItemShopNonConsume_Label unlockAllSkillLabel;
	public VPHunt_ItemShopNonConsume_Label removeAdsLabel;
	public VPHunt_OpenIAPController openIAPController;
	public AudioClip click_sound;

	public void BuyGemPack (string pack)
	{
		//non consume == unlockAllSkill
		if (pack == "unlockAllSkill") {
			// An owned pack is ignored silently: no sound and no purchase request.
			if (PlayerPrefs.GetInt ("unlockAllSkill") == 0) {
				AudioSource.PlayClipAtPoint (click_sound, transform.position);
				openIAPController.BuyGemPack (pack);
			}
		} else if (pack == "removeAds") {//non consume == removeAds
			if (PlayerPrefs.GetInt ("removeAds") == 0) {
				AudioSource.PlayClipAtPoint (click_sound, transform.position);
				openIAPController.BuyGemPack (pack);
			}
		} else {//consume
			AudioSource.PlayClipAtPoint (click_sound, transform.position);
			openIAPController.BuyGemPack (pack);
		}
	}

	public void RestorePurchase ()
	{
		AudioSource.PlayClipAtPoint (click_sound, transform.position);
		openIAPController.RestoreIAP ();
	}

	/// <summary>
	/// A restore applies the pack without the flag check or bonus rewards; other pack names are
	/// passed to BuyGemPack with no UI change.
	/// </summary>
	public void RestorePurchaseSuccess (string pack)
	{
		UtilityVirtualPet_BuyItem.BuyGemPack (pack);
		if (pack == "unlockAllSkill") {
			unlockAllSkillLabel.SetSoldOutUI ();
		} else if (pack == "removeAds") {
			GameObject.Find ("RemoveAdsController").SendMessage ("ActiveRemoveAds");
			removeAdsLabel.SetSoldOutUI ();
		}
	}

	/// <summary>
	/// Runs after the purchase succeeds. The one-time branches act only while their flag is still
	/// 0, so a repeated callback grants nothing. SaveData at the end runs on every path, including
	/// ones that changed nothing.
	/// </summary>
	public void BuySuccessPack (string pack)
	{
		if (pack == "unlockAllSkill") {
			if (PlayerPrefs.GetInt ("unlockAllSkill") == 0) {
				UtilityVirtualPet_BuyItem.BuyGemPack (pack);
				// While expiredFreeItems is 0, unlocking all skills also grants 80 gems and
				// remove-ads, setting its flag to 1 and marking that label sold out.
				if (PlayerPrefs.GetInt ("expiredFreeItems") == 0) {
					unlockAllSkillLabel.SetSoldOutUI ();
					// Sets the active skill to the last index, 6 with the seven current names.
					StaticPetStatus_Player.nowUnlockSkill = StaticPetStatus_Player.skillName.Length - 1;
					StaticVPHome_MeatGemFadeEffectController.SpawnBuyEffect ("UNLOCK ALL EFFECTS + FREE ITEMS");
					//give free gem
					StaticPetStatus_Game.valueGemReward = 80;
					StaticPetStatus_Game.totalGem += StaticPetStatus_Game.valueGemReward;
					StaticVPHome_MeatGemFadeEffectController.SpawnGemEffect ();
					//give and sold free remove ads
					PlayerPrefs.SetInt ("removeAds", 1);
					GameObject.Find ("RemoveAdsController").SendMessage ("ActiveRemoveAds");
					removeAdsLabel.SetSoldOutUI ();
				} else {
					unlockAllSkillLabel.SetSoldOutUI ();
					StaticPetStatus_Player.nowUnlockSkill = StaticPetStatus_Player.skillName.Length - 1;
					StaticVPHome_MeatGemFadeEffectController.SpawnBuyEffect ("UNLOCK ALL EFFECTS");
				}
			}
		} else if (pack == "removeAds") {
			if (PlayerPrefs.GetInt ("removeAds") == 0) {
				UtilityVirtualPet_BuyItem.BuyGemPack (pack);
				StaticVPHome_MeatGemFadeEffectController.SpawnBuyEffect ("REMOVE BANNER & INTERSTITIAL ADS");
				GameObject.Find ("RemoveAdsController").SendMessage ("ActiveRemoveAds");
				removeAdsLabel.SetSoldOutUI ();
			}
		} else {
			UtilityVirtualPet_BuyItem.BuyGemPack (pack);
			//check mini gem
			if (Application.loadedLevelName == "VirrtualPet_Home") {
				StaticVPHome_MeatGemFadeEffectController.SpawnMiniGemEffect ();
			} else {
				StaticVPHome_MeatGemFadeEffectController.SpawnGemEffect ();
			}
			// Shows valueGemReward as it stands after BuyGemPack, so the message reflects that
			// call's effect on it.
			StaticVPHome_MeatGemFadeEffectController.SpawnBuyEffect ("RECEIVE " + StaticPetStatus_Game.valueGemReward + " GEMS");
		}

		UtilityVirtualPet_SaveLoadGame.SaveData ();
	}
}
