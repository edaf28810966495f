/*
 * Runs a purchase or a restore as a chain of billing events. BuyGemPack or RestoreIAP stores the
 * request in nowPack and initialises billing. billingSupportedEvent then queries the inventory,
 * and on success the stored request picks purchaseProduct or restoreTransactions. Results go back
 * by SendMessage to buyGemButtonController. The handlers are attached in OnEnable and removed in
 * OnDisable, so events that arrive while the component is disabled are not handled here.
 */
using UnityEngine;

/// <summary>
/// Asks billing for a pack or a restore, as MyIABButton does, and hands a success to the linked
/// buy-gem controller by BuySuccessPack / RestorePurchaseSuccess. Each pack name is its own sku.
/// </summary>
public class DinoHome_OpenIAPController : MonoBehaviour {

	/// <summary>
	/// Any component on this object with a method named BuySuccessPack or RestorePurchaseSuccess
	/// gets the sku by SendMessage.
	/// </summary>
	public GameObject buyGemButtonController;

	/// <summary>
	/// Each name here is mapped in InitializeIAB. A name passed to BuyGemPack that is not in this
	/// list gets no mapping.
	/// </summary>
	[Tooltip ("Normal Variable")]
	string[] allPack = new string[] {"pack_1", "pack_2", "pack_3", "packExtra_1", "packExtra_2", "ultimateCharacter", "removeAds", "unlockAllSkill"};
	// The pack asked for; empty asks for a restore.
	string nowPack;

	void OnEnable () {
		OpenIABEventManager.billingSupportedEvent += billingSupportedEvent;
		OpenIABEventManager.billingNotSupportedEvent += billingNotSupportedEvent;
		OpenIABEventManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
		OpenIABEventManager.queryInventoryFailedEvent += queryInventoryFailedEvent;
		OpenIABEventManager.purchaseSucceededEvent += purchaseSucceededEvent;
		OpenIABEventManager.purchaseFailedEvent += purchaseFailedEvent;
		OpenIABEventManager.restoreSucceededEvent += restoreSucceededEvent;
		OpenIABEventManager.restoreFailedEvent += restoreFailedEvent;
		OpenIABEventManager.transactionRestoredEvent += transactionRestoredEvent;
	}

	void OnDisable () {
		OpenIABEventManager.billingSupportedEvent -= billingSupportedEvent;
		OpenIABEventManager.billingNotSupportedEvent -= billingNotSupportedEvent;
		OpenIABEventManager.queryInventorySucceededEvent -= queryInventorySucceededEvent;
		OpenIABEventManager.queryInventoryFailedEvent -= queryInventoryFailedEvent;
		OpenIABEventManager.purchaseSucceededEvent -= purchaseSucceededEvent;
		OpenIABEventManager.purchaseFailedEvent -= purchaseFailedEvent;
		OpenIABEventManager.restoreSucceededEvent -= restoreSucceededEvent;
		OpenIABEventManager.restoreFailedEvent -= restoreFailedEvent;
		OpenIABEventManager.transactionRestoredEvent -= transactionRestoredEvent;
	}

	public void BuyGemPack (string pack) {
		nowPack = pack;
		InitializeIAB ();
	}

	public void RestoreIAP () {
		nowPack = string.Empty;
		InitializeIAB ();
	}

	void InitializeIAB () {
		OnePF.Options options = new OnePF.Options ();
		options.checkInventory = false;
		options.prefferedStoreNames = new string[] { OnePF.OpenIAB_Android.STORE_GOOGLE };
		options.verifyMode = OnePF.OptionsVerifyMode.VERIFY_SKIP;
		options.storeKeys.Add (OnePF.OpenIAB_Android.STORE_GOOGLE, "YOUR_GOOGLE_PLAY_PUBLIC_KEY");
		foreach (string pack in allPack) {
			// Each short pack name maps to a store sku made of a fixed prefix plus the lower-cased
			// name, e.g. packExtra_1 becomes that prefix followed by packextra_1.
			OnePF.OpenIAB.mapSku (pack, OnePF.OpenIAB_Android.STORE_GOOGLE, "com.samplestudio.dino." + pack.ToLower ());
		}
		// Every request runs init again, and the chain goes on only through billingSupportedEvent.
		OnePF.OpenIAB.init (options);
	}

	void billingSupportedEvent () {
		OnePF.OpenIAB.queryInventory ();
	}

	/// <summary>
	/// This handler and the other failure handlers only log. The controller is not told, and
	/// nowPack keeps the request until the next BuyGemPack or RestoreIAP.
	/// </summary>
	void billingNotSupportedEvent (string error) {
		Debug.Log ("billingNotSupportedEvent: " + error);
	}

	void queryInventorySucceededEvent (OnePF.Inventory inventory) {
		if (nowPack == string.Empty) {
			OnePF.OpenIAB.restoreTransactions ();
		} else {
			OnePF.OpenIAB.purchaseProduct (nowPack, string.Empty);
		}
	}

	void queryInventoryFailedEvent (string error) {
		Debug.Log ("queryInventoryFailedEvent: " + error);
	}

	void purchaseSucceededEvent (OnePF.Purchase purchase) {
		// The one-time packs stay owned, so a restore hands them back; the others are consumed and can be bought again.
		if (purchase.Sku != "ultimateCharacter" && purchase.Sku != "removeAds" && purchase.Sku != "unlockAllSkill") {
			OnePF.OpenIAB.consumeProduct (purchase);
		}
		// For example, pack_1 is consumed and then reported, while removeAds is only reported.
		buyGemButtonController.SendMessage ("BuySuccessPack", purchase.Sku);
	}

	void purchaseFailedEvent (int errorCode, string errorMessage) {
		Debug.Log ("purchaseFailedEvent: " + errorMessage);
	}

	/// <summary>
	/// Each restored purchase is reported separately by its sku.
	/// </summary>
	void transactionRestoredEvent (OnePF.Purchase purchase) {
		buyGemButtonController.SendMessage ("RestorePurchaseSuccess", purchase.Sku);
	}

	void restoreSucceededEvent () {
		StaticDinoHome_GoldGemBuyEffectController.SpawnRestoreEffect ("RESTORE COMPLETED");
	}

	void restoreFailedEvent (string error) {
		Debug.Log ("restoreFailedEvent: " + error);
	}
}
