using UnityEngine;
using System.Collections.Generic;
using GameAnalyticsSDK;

namespace Prime31 {
	public class IAPUIManager : MonoBehaviourGUI
	{
		public static string[] skus_array = new string[] { "bouncypol_inapp_heptagon", "bouncypol_inapp_octagon", "bouncypol_inapp_noads" };
		public static List<string> sku_currency = new List<string>();
		public static List<int> sku_price = new List<int>();
		public static List<string> sku_itemType = new List<string>();

		
		void Start()
		{
#if UNITY_ANDROID
			string public_key = "YOUR_GOOGLE_PLAY_PUBLIC_KEY";
			GoogleIAB.init( public_key );
#endif
		}


		public bool isToQuery = true;
		void Update () {

			if(isToQuery) {
				GoogleIAB.queryInventory(skus_array);
				isToQuery = false;
			}
			
		}

		public void PurchaseNoAds()
		{
			GameAnalytics.NewDesignEvent("Purchase:RemoveAds:Start");
			GoogleIAB.purchaseProduct( IAPUIManager.skus_array[2] );
			
		}

		public void PurchaseHeptagon()
		{
			GameAnalytics.NewDesignEvent("Purchase:Heptagon:Start");
			GoogleIAB.purchaseProduct( IAPUIManager.skus_array[0] );
			
		}

		public void PurchaseOctagon()
		{
			GameAnalytics.NewDesignEvent("Purchase:Octagon:Start");
			GoogleIAB.purchaseProduct( IAPUIManager.skus_array[1] );
			
		}
	}
}
