// Stand-in for the OpenIAB in-app billing plug-in, which can't be had here: billing is supported and every purchase
// answers unpaid, so with nothing bought a restore hands back nothing. Only a test that sets testPaid buys: the
// purchase stays in the inventory until it is consumed, and a restore hands back each purchase held. Events are
// raised at once.
#pragma warning disable 0067 // events this stand-in never raises
using System;
using System.Collections.Generic;

namespace OnePF {

	public enum OptionsVerifyMode { VERIFY_SKIP }

	public class Options {
		public bool checkInventory;
		public string[] prefferedStoreNames;
		public OptionsVerifyMode verifyMode;
		public Dictionary<string, string> storeKeys = new Dictionary<string, string> ();
	}

	public static class OpenIAB_Android {
		public const string STORE_GOOGLE = "com.google.play";
	}

	public class Purchase {
		public string Sku;
	}

	public class Inventory {
		public readonly List<Purchase> purchases = new List<Purchase> ();
	}

	public static class OpenIAB {

		/// <summary>For tests only: when true, a purchase is paid and kept in the inventory. Never set by the game.</summary>
		public static bool testPaid;

		/// <summary>The purchases that the store holds for this user; like a store account, they outlive a new install.</summary>
		public static readonly Inventory inventory = new Inventory ();

		public static void mapSku (string sku, string storeName, string storeSku) {
		}

		public static void init (Options options) {
			OpenIABEventManager.RaiseBillingSupported ();
		}

		public static void queryInventory () {
			OpenIABEventManager.RaiseQueryInventorySucceeded (inventory);
		}

		public static void purchaseProduct (string sku, string developerPayload) {
			if (testPaid) {
				Purchase purchase = new Purchase { Sku = sku };
				inventory.purchases.Add (purchase);
				OpenIABEventManager.RaisePurchaseSucceeded (purchase);
			} else {
				// Error code 1 is this stand-in's own "unpaid" code.
				OpenIABEventManager.RaisePurchaseFailed (1, "Purchase unpaid: no store here");
			}
		}

		public static void consumeProduct (Purchase purchase) {
			inventory.purchases.Remove (purchase);
			OpenIABEventManager.RaiseConsumePurchaseSucceeded (purchase);
		}

		public static void restoreTransactions () {
			foreach (Purchase purchase in inventory.purchases.ToArray ()) OpenIABEventManager.RaiseTransactionRestored (purchase);
			OpenIABEventManager.RaiseRestoreSucceeded ();
		}
	}
}

public static class OpenIABEventManager {

	public static event Action billingSupportedEvent;
	public static event Action<string> billingNotSupportedEvent;
	public static event Action<OnePF.Inventory> queryInventorySucceededEvent;
	public static event Action<string> queryInventoryFailedEvent;
	public static event Action<OnePF.Purchase> purchaseSucceededEvent;
	public static event Action<int, string> purchaseFailedEvent;
	public static event Action<OnePF.Purchase> consumePurchaseSucceededEvent;
	public static event Action<string> consumePurchaseFailedEvent;
	public static event Action restoreSucceededEvent;
	public static event Action<string> restoreFailedEvent;
	public static event Action<OnePF.Purchase> transactionRestoredEvent;

	internal static void RaiseBillingSupported () { billingSupportedEvent?.Invoke (); }
	internal static void RaiseQueryInventorySucceeded (OnePF.Inventory inventory) { queryInventorySucceededEvent?.Invoke (inventory); }
	internal static void RaisePurchaseSucceeded (OnePF.Purchase purchase) { purchaseSucceededEvent?.Invoke (purchase); }
	internal static void RaisePurchaseFailed (int errorCode, string message) { purchaseFailedEvent?.Invoke (errorCode, message); }
	internal static void RaiseConsumePurchaseSucceeded (OnePF.Purchase purchase) { consumePurchaseSucceededEvent?.Invoke (purchase); }
	internal static void RaiseRestoreSucceeded () { restoreSucceededEvent?.Invoke (); }
	internal static void RaiseTransactionRestored (OnePF.Purchase purchase) { transactionRestoredEvent?.Invoke (purchase); }
}
