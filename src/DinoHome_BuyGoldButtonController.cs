/*
 * Buys a gold pack with gems. It hands the purchase to gameController if the player has enough
 * gems, opens the mini shop if not, and ignores "cannotBuy".
 */
using UnityEngine;

public class DinoHome_BuyGoldButtonController : MonoBehaviour {

	public DinoHome_GameController gameController;
	public DinoHome_ButtonController buttonController;

	public AudioClip click_sound;

	public void BuyGoldPack (string pack) {
		int price = Utility_BuyItem.CheckPriceGold (pack);
		if (pack == "cannotBuy") {
		} else if (StaticStatus_Game.nowGem >= price) {
			AudioSource.PlayClipAtPoint (click_sound, this.transform.position);
			gameController.BuyGoldPack (pack);
		} else {
			buttonController.MainMenu_MiniShop ();
		}
	}

}
