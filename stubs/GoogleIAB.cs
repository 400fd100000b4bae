// Stand-in for Google Play billing (Prime31 GoogleIAB, GoogleIABManager): no store, no payment. It answers unpaid:
// each product 0.99 USD, none owned, a purchase fails. Only a test may add a product to ownedProducts.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Prime31 {
	public class MonoBehaviourGUI : MonoBehaviour { }

	public class GooglePurchase {
		public string productId;
		public string signature;
		public override string ToString() { return "purchase " + productId; }
	}

	public class GoogleSkuInfo {
		public string title;
		public string priceCurrencyCode;
		public long priceAmountMicros;
	}

	public static class Utils {
		public static void logObject(object list) { Debug.Log (string.Join (", ", (IEnumerable<object>)list)); }
	}

	public static class GoogleIABManager {
		public static Action billingSupportedEvent;
		public static Action<string> billingNotSupportedEvent;
		public static Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
		public static Action<string> queryInventoryFailedEvent;
		public static Action<string, string> purchaseCompleteAwaitingVerificationEvent;
		public static Action<GooglePurchase> purchaseSucceededEvent;
		public static Action<string, int> purchaseFailedEvent;
		public static Action<GooglePurchase> consumePurchaseSucceededEvent;
		public static Action<string> consumePurchaseFailedEvent;
	}

	public static class GoogleIAB {
		public static HashSet<string> ownedProducts = new HashSet<string> ();

		/// <summary>
		/// Here the key is ignored and billingSupportedEvent fires within the call; the Prime31
		/// plugin answers later, once the Play billing service replies.
		/// </summary>
		public static void init(string publicKey) {
			GoogleIABManager.billingSupportedEvent?.Invoke ();
		}

		public static void queryInventory(string[] skus) {
			GoogleIABManager.queryInventorySucceededEvent?.Invoke (skus.Where (ownedProducts.Contains).Select (Purchase).ToList (),
				skus.Select (sku => new GoogleSkuInfo { title = sku, priceCurrencyCode = "USD", priceAmountMicros = 990000 }).ToList ());
		}

		/// <summary>
		/// Resolves at once from ownedProducts, whereas the plugin opens Play's purchase flow.
		/// </summary>
		public static void purchaseProduct(string sku) {
			if (ownedProducts.Contains (sku))
				GoogleIABManager.purchaseSucceededEvent?.Invoke (Purchase (sku));
			else
				GoogleIABManager.purchaseFailedEvent?.Invoke ("not paid: " + sku, 1);
		}

		static GooglePurchase Purchase(string sku) {
			return new GooglePurchase { productId = sku, signature = "stand-in" };
		}
	}
}
