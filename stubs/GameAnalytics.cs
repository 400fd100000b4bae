// Stand-in for the GameAnalytics SDK (GameAnalyticsSDK.GameAnalytics): prints each event with its values, sends nothing.
using UnityEngine;

namespace GameAnalyticsSDK {
	public static class GameAnalytics {
		public static void NewDesignEvent(string eventId) {
			Debug.Log ("GameAnalytics design event: " + eventId);
		}

		public static void NewBusinessEventGooglePlay(string currency, int amount, string itemType, string itemId, string cartType, string receipt, string signature) {
			Debug.Log (string.Join (" ", "GameAnalytics business event:", currency, amount, itemType, itemId, cartType, signature));
		}
	}
}
