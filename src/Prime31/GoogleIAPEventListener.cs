/*
 * Connects Google billing callbacks to game state. OnEnable subscribes to every GoogleIABManager
 * event and OnDisable removes the same handlers, so callbacks arrive only while this component is
 * active. A successful inventory query fills IAPUIManager's static currency, price and title lists
 * and restores owned products. A successful purchase unlocks a shape or removes ads, then reports
 * analytics by reading those lists at the product's skus_array position. The lists therefore need
 * entries at that index before any purchase is reported.
 */
using UnityEngine;
using System.Collections.Generic;
using GameAnalyticsSDK;

namespace Prime31
{
	public class GoogleIAPEventListener : MonoBehaviour
	{
		void OnEnable()
		{
			// Listen to all events
			GoogleIABManager.billingSupportedEvent += billingSupportedEvent;
			GoogleIABManager.billingNotSupportedEvent += billingNotSupportedEvent;
			GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
			GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent;
			GoogleIABManager.purchaseCompleteAwaitingVerificationEvent += purchaseCompleteAwaitingVerificationEvent;
			GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
			GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
			GoogleIABManager.consumePurchaseSucceededEvent += consumePurchaseSucceededEvent;
			GoogleIABManager.consumePurchaseFailedEvent += consumePurchaseFailedEvent;
		}
	
	
		void OnDisable()
		{
			// Remove all event handlers
			GoogleIABManager.billingSupportedEvent -= billingSupportedEvent;
			GoogleIABManager.billingNotSupportedEvent -= billingNotSupportedEvent;
			GoogleIABManager.queryInventorySucceededEvent -= queryInventorySucceededEvent;
			GoogleIABManager.queryInventoryFailedEvent -= queryInventoryFailedEvent;
			GoogleIABManager.purchaseCompleteAwaitingVerificationEvent -= purchaseCompleteAwaitingVerificationEvent;
			GoogleIABManager.purchaseSucceededEvent -= purchaseSucceededEvent;
			GoogleIABManager.purchaseFailedEvent -= purchaseFailedEvent;
			GoogleIABManager.consumePurchaseSucceededEvent -= consumePurchaseSucceededEvent;
			GoogleIABManager.consumePurchaseFailedEvent -= consumePurchaseFailedEvent;
		}
	
	
		void billingSupportedEvent()
		{
			Debug.Log( "billingSupportedEvent" );
		}
	
	
		void billingNotSupportedEvent( string error )
		{
			Debug.Log( "billingNotSupportedEvent: " + error );
		}
	
	
		void queryInventorySucceededEvent( List<GooglePurchase> purchases, List<GoogleSkuInfo> skus )
		{
			Debug.Log( string.Format( "queryInventorySucceededEvent. total purchases: {0}, total skus: {1}", purchases.Count, skus.Count ) );
			Utils.logObject( purchases );
			Utils.logObject( skus );
			
			if (skus.Count >0) {
				
				// The lists are cleared only when at least one sku came back, so an empty result
				// keeps the earlier values, and repeated queries do not append duplicates.
				if(IAPUIManager.sku_currency.Count > 0) { IAPUIManager.sku_currency.Clear(); }
				if(IAPUIManager.sku_itemType.Count > 0) { IAPUIManager.sku_itemType.Clear(); }
				if(IAPUIManager.sku_price.Count > 0) { IAPUIManager.sku_price.Clear(); }
				
				// The three lists are filled in the order the skus arrive. purchaseSucceededEvent
				// later indexes them by skus_array position, so it relies on that order matching.
				for(int i = 0; i < skus.Count; i++) {
					IAPUIManager.sku_currency.Add(skus[i].priceCurrencyCode);
					// Micros are millionths of a unit, so dividing by 10000 gives hundredths. For
					// example, 1990000 micros becomes 199.
					IAPUIManager.sku_price.Add((int)skus[i].priceAmountMicros/10000);
					IAPUIManager.sku_itemType.Add(skus[i].title);
				}
			}
			
			
			// Restores ownership by collecting every purchased product id and matching it against
			// skus_array.
			if (purchases.Count > 0) {
				List<string> cur_skus_purchased = new List<string>();
				foreach (GooglePurchase cur_purchase in purchases)
					cur_skus_purchased.Add(cur_purchase.productId);
				
				if ( cur_skus_purchased.Contains (IAPUIManager.skus_array[2]) ) {
					// The isNoAds check avoids calling SetNoAds again when ads are already off.
					if (!DataManager.dataManager.isNoAds)
						DataManager.dataManager.SetNoAds();
				}
				if ( cur_skus_purchased.Contains (IAPUIManager.skus_array[0]) ) {
					// Restoring uses the NoSound unlock variants, while a live purchase calls
					// Unlock_Heptagon and Unlock_Octagon.
					DataManager.dataManager.Unlock_Heptagon_NoSound();
				}
				if ( cur_skus_purchased.Contains (IAPUIManager.skus_array[1]) ) {
					DataManager.dataManager.Unlock_Octagon_NoSound();
				}
			}
		}
	
	
		void queryInventoryFailedEvent( string error )
		{
			Debug.Log( "queryInventoryFailedEvent: " + error );
		}
		
		void purchaseCompleteAwaitingVerificationEvent( string purchaseData, string signature )
		{
			Debug.Log( "purchaseCompleteAwaitingVerificationEvent. purchaseData: " + purchaseData + ", signature: " + signature );
		}


		void purchaseSucceededEvent( GooglePurchase purchase )
		{
			// The index picks the matching entry in the three price lists, which are all read in
			// the same analytics call.
			int index = 0;
			
			if (purchase.productId.Equals(IAPUIManager.skus_array[0]) ) {
				index = 0;
				DataManager.dataManager.Unlock_Heptagon();
				Debug.Log( "purchaseSucceededEvent: " + purchase );
				GameAnalytics.NewDesignEvent("Purchase:Heptagon:Complete");
				// The loaded scene name is sent as the cart type, and the purchase signature is
				// sent for receipt validation.
				GameAnalytics.NewBusinessEventGooglePlay(IAPUIManager.sku_currency[index], IAPUIManager.sku_price[index], IAPUIManager.sku_itemType[index], IAPUIManager.skus_array[index], Application.loadedLevelName, null, purchase.signature);
				popup_IAP.popup.DisappearPopUp();
                
			}
			else if(purchase.productId.Equals(IAPUIManager.skus_array[1]) ) {
				index = 1;
				DataManager.dataManager.Unlock_Octagon();
				Debug.Log( "purchaseSucceededEvent: " + purchase );
				GameAnalytics.NewDesignEvent("Purchase:Octagon:Complete");
				GameAnalytics.NewBusinessEventGooglePlay(IAPUIManager.sku_currency[index], IAPUIManager.sku_price[index], IAPUIManager.sku_itemType[index], IAPUIManager.skus_array[index], Application.loadedLevelName, null, purchase.signature);
				// Both shape branches close the popup; the no-ads branch leaves it open.
				popup_IAP.popup.DisappearPopUp();
			}
			else if(purchase.productId.Equals(IAPUIManager.skus_array[2]) ) {
				index = 2;
				DataManager.dataManager.SetNoAds();
				Debug.Log( "purchaseSucceededEvent: " + purchase );
				GameAnalytics.NewDesignEvent("Purchase:RemoveAds:Complete");
				// A productId matching none of the three skus falls through every branch and
				// changes nothing.
				GameAnalytics.NewBusinessEventGooglePlay(IAPUIManager.sku_currency[index], IAPUIManager.sku_price[index], IAPUIManager.sku_itemType[index], IAPUIManager.skus_array[index], Application.loadedLevelName, null, purchase.signature);
			}
		}


		void purchaseFailedEvent( string error, int response )
		{
			Debug.Log( "purchaseFailedEvent: " + error + ", response: " + response );
		}


		void consumePurchaseSucceededEvent( GooglePurchase purchase )
		{
			Debug.Log( "consumePurchaseSucceededEvent: " + purchase );
		}


		void consumePurchaseFailedEvent( string error )
		{
			Debug.Log( "consumePurchaseFailedEvent: " + error );
		}
	}
}
