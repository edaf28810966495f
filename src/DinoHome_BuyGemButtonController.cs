/*
 * Filters in-app purchase requests and applies their results. BuyGemPack forwards a pack name to
 * openIAPController only while that pack is still available. For the extra packs, their buy and
 * expired flags must both be 0. For the ultimate character, it must still be locked. For
 * remove-ads, RemoveADS must be 0. Any other name passes. BuySuccessPack repeats the same checks,
 * then grants the pack through gameController and marks the matching label sold out.
 * RestorePurchaseSuccess handles only the ultimate-character and remove-ads packs.
 */
using UnityEngine;

public class DinoHome_BuyGemButtonController : MonoBehaviour {

	public DinoHome_ItemShopExtraPack_Label extraPack_1;
	public DinoHome_ItemShopExtraPack_Label extraPack_2;

	public DinoHome_ItemShopNonConsume_Label ultimateCharLabel;
	public DinoHome_ItemShopNonConsume_Label removeAdsLabel;

	public DinoHome_GameController gameController;
	public DinoHome_OpenIAPController openIAPController;
	public AudioClip click_sound;

	public void BuyGemPack (string pack) {
		// A missing PlayerPrefs key reads as 0, so a pack that was never bought counts as
		// available.
		if (pack == "packExtra_1" && PlayerPrefs.GetInt("buyExtra_1") == 0 && PlayerPrefs.GetInt("expiredExtra_1") == 0) {
			AudioSource.PlayClipAtPoint (click_sound, this.transform.position);
			openIAPController.BuyGemPack (pack);
		} else if (pack == "packExtra_2" && PlayerPrefs.GetInt("buyExtra_2") == 0 && PlayerPrefs.GetInt("expiredExtra_2") == 0) {
			AudioSource.PlayClipAtPoint (click_sound, this.transform.position);
			openIAPController.BuyGemPack (pack);
		} else if (pack == "ultimateCharacter" && StaticStatus_Player.Character_2.isUnlock == false) {
			AudioSource.PlayClipAtPoint (click_sound, this.transform.position);
			openIAPController.BuyGemPack (pack);
		} else if (pack == "removeAds" && PlayerPrefs.GetInt("RemoveADS") == 0) {
			AudioSource.PlayClipAtPoint (click_sound, this.transform.position);
			openIAPController.BuyGemPack (pack);
		} else if (pack != "packExtra_1" && pack != "packExtra_2" && pack != "ultimateCharacter" && pack != "removeAds") {
			AudioSource.PlayClipAtPoint (click_sound, this.transform.position);
			openIAPController.BuyGemPack (pack);
		}
	}

	public void RestorePurchase () {
		AudioSource.PlayClipAtPoint (click_sound, this.transform.position);
		openIAPController.RestoreIAP ();
	}

	/// <summary>
	/// Restores skip the availability checks, and any pack other than these two is ignored.
	/// </summary>
	public void RestorePurchaseSuccess (string pack) {
		if (pack == "ultimateCharacter") {
			gameController.RestorePurchasePack (pack);
			ultimateCharLabel.SetSoldOutUI ();
		} else if (pack == "removeAds") {
			gameController.RestorePurchasePack (pack);
			removeAdsLabel.SetSoldOutUI ();
		}
	}

	public void BuySuccessPack (string pack) {
		// Because the checks match BuyGemPack, a success callback for an already owned pack grants
		// nothing.
		if (pack == "packExtra_1" && PlayerPrefs.GetInt("buyExtra_1") == 0 && PlayerPrefs.GetInt("expiredExtra_1") == 0) {
			gameController.BuyGemPack (pack);
			extraPack_1.SetSoldOutUI ();
		} else if (pack == "packExtra_2" && PlayerPrefs.GetInt("buyExtra_2") == 0 && PlayerPrefs.GetInt("expiredExtra_2") == 0) {
			gameController.BuyGemPack (pack);
			extraPack_2.SetSoldOutUI ();
		} else if (pack == "ultimateCharacter" && StaticStatus_Player.Character_2.isUnlock == false) {
			gameController.BuyGemPack (pack);
			ultimateCharLabel.SetSoldOutUI ();
			// gameController.BuyGemPack has just run, and it sets the "removeAds" key to 1 when
			// the ultimate pack comes with free items. In that case the remove-ads label is marked
			// sold out as well.
			if (PlayerPrefs.GetInt("removeAds") == 1) {
				removeAdsLabel.SetSoldOutUI ();
			}
		} else if (pack == "removeAds" && PlayerPrefs.GetInt("RemoveADS") == 0) {
			gameController.BuyGemPack (pack);
			removeAdsLabel.SetSoldOutUI ();
		} else if (pack != "packExtra_1" && pack != "packExtra_2" && pack != "ultimateCharacter" && pack != "removeAds") {
			gameController.BuyGemPack (pack);
		}
	}

}
