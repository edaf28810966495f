/*
 * Buys the remove-ads item through OpenIAB as a chain of events. The button initializes billing,
 * billing support triggers an inventory query, a successful query starts the purchase, and a
 * successful purchase tells the RemoveAdsController object to switch ads off. Failure events only
 * log.
 */
using UnityEngine;

public class MyIABButton : MonoBehaviour {
	
	public AudioSource clickSound;
	
	/// <summary>
	/// Handlers are attached while enabled and detached in OnDisable, so a disabled or destroyed
	/// button stops receiving the static events.
	/// </summary>
	void OnEnable(){
		OpenIABEventManager.billingSupportedEvent += billingSupportedEvent;
		OpenIABEventManager.billingNotSupportedEvent += billingNotSupportedEvent;
		OpenIABEventManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
		OpenIABEventManager.queryInventoryFailedEvent += queryInventoryFailedEvent;
		OpenIABEventManager.purchaseSucceededEvent += purchaseSucceededEvent;
		OpenIABEventManager.purchaseFailedEvent += purchaseFailedEvent;
		OpenIABEventManager.consumePurchaseSucceededEvent += consumePurchaseSucceededEvent;
		OpenIABEventManager.consumePurchaseFailedEvent += consumePurchaseFailedEvent;
	}
	
	void OnDisable(){
		OpenIABEventManager.billingSupportedEvent -= billingSupportedEvent;
		OpenIABEventManager.billingNotSupportedEvent -= billingNotSupportedEvent;
		OpenIABEventManager.queryInventorySucceededEvent -= queryInventorySucceededEvent;
		OpenIABEventManager.queryInventoryFailedEvent -= queryInventoryFailedEvent;
		OpenIABEventManager.purchaseSucceededEvent -= purchaseSucceededEvent;
		OpenIABEventManager.purchaseFailedEvent -= purchaseFailedEvent;
		OpenIABEventManager.consumePurchaseSucceededEvent -= consumePurchaseSucceededEvent;
		OpenIABEventManager.consumePurchaseFailedEvent -= consumePurchaseFailedEvent;
	}
	
	
	public void BuyRemoveADS(){
		clickSound.Play();
		// Each press initializes billing again, which restarts the whole chain.
		InitializeIAB();
	}
	
	void InitializeIAB(){
		// Initializing IAB
		OnePF.Options options = new OnePF.Options();
	    options.checkInventory = false;
	    options.prefferedStoreNames = new string[] { OnePF.OpenIAB_Android.STORE_GOOGLE };
	    options.verifyMode = OnePF.OptionsVerifyMode.VERIFY_SKIP;
	    options.storeKeys.Add (OnePF.OpenIAB_Android.STORE_GOOGLE, "YOUR_GOOGLE_PLAY_PUBLIC_KEY");
	    // Maps the internal name removead, which purchaseProduct uses below, to the store's
	    // product id.
	    OnePF.OpenIAB.mapSku("removead", OnePF.OpenIAB_Android.STORE_GOOGLE, "com.alrevan.metalballfalldownpapi.removeads");
	    OnePF.OpenIAB.init(options);
	}
	
	void billingSupportedEvent() {
		Debug.Log("billingSupportedEvent");
		// Execute if Billing Supported Then Check Inventory in Google Play!!
		OnePF.OpenIAB.queryInventory ();

	}
	void billingNotSupportedEvent(string error) {
		Debug.Log("billingNotSupportedEvent: " + error);
	}

	void queryInventorySucceededEvent(OnePF.Inventory inventory) {
		Debug.Log("queryInventorySucceededEvent: " + inventory);
		// The inventory result is only logged; the purchase starts whether or not the item is
		// already owned.
		OnePF.OpenIAB.purchaseProduct("removead",string.Empty);
		// If can't found ProductID in Google Play then PurchaseFailed
	}

	void queryInventoryFailedEvent(string error) {
		Debug.Log("queryInventoryFailedEvent: " + error);
	}

	void purchaseSucceededEvent(OnePF.Purchase purchase) {
		Debug.Log("purchaseSucceededEvent: " + purchase);
		// Find returns null when no active object has that name, so the scene must contain
		// RemoveAdsController or this call throws.
		GameObject.Find("RemoveAdsController").SendMessage("ActiveRemoveAds");
	}

	void purchaseFailedEvent(int errorCode, string errorMessage) {
		Debug.Log("purchaseFailedEvent: " + errorMessage);

	}

	/// <summary>
	/// Nothing in this class requests a consume, so these two handlers only log.
	/// </summary>
	void consumePurchaseSucceededEvent(OnePF.Purchase purchase) {
		Debug.Log("consumePurchaseSucceededEvent: " + purchase);
	}

	void consumePurchaseFailedEvent(string error) {
		Debug.Log("consumePurchaseFailedEvent: " + error);
	}

	
}
