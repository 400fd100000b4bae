/*
 * Drives the level screen's polygon buttons and the purchase popup by command lines, with the
 * GoogleIAB stub owning only the skus a test adds. An owned sku takes effect after a rebuild,
 * whose start restores it, or on a purchase pressed after adding it.
 */
using Prime31;
using Xunit;

public class PurchaseTests : SceneTest {

	static bool PopupShows() { return popup_IAP.popup.panel.GetComponent<UnityEngine.UI.Image> ().enabled; }
	static UnityEngine.UI.Button[] LevelButtons() { return Listener_Buttons_level.listener_Buttons_level.buttons_array_level; }

	[Theory]
	[InlineData (1, "bouncypol_inapp_heptagon")]
	[InlineData (2, "bouncypol_inapp_octagon")]
	public void LockedPolygonOpensThePopupAndUnlockedOneTheGame(int polygon, string sku) {
		// Polygon 1 is the heptagon and 2 the octagon, matching the skus; while a polygon is
		// locked, the game screen never shows.
		Assert.DoesNotContain ("game screen shown", Run ("open 1", "Listener_Buttons_level Pressed_Poligon " + polygon, "wait 0.3"));
		Assert.True (PopupShows ());
		GoogleIAB.ownedProducts.Add (sku);
		// Build clears PlayerPrefs but keeps ownedProducts, so the new start restores the unlock
		// from inventory.
		Program.Build ();
		Assert.Contains ("game screen shown", Run ("open 1", "Listener_Buttons_level Pressed_Poligon " + polygon, "wait 0.3"));
		Assert.False (PopupShows ());
	}

	[Fact]
	public void UnpaidPurchaseFailsAndStaysLocked() {
		// The stub fails an unowned purchase with response 1, printed right after the Start design
		// event, and the popup stays open.
		string bought = Run ("open 1", "Listener_Buttons_level Pressed_Poligon 1", "Listener_Buttons_level PressedBuyOrUnlock", "wait 1");
		Assert.Contains ("GameAnalytics design event: Purchase:Heptagon:Start\npurchaseFailedEvent: not paid: bouncypol_inapp_heptagon, response: 1\n", bought);
		Assert.False (PreferencesManager.GetHeptagonUnlock ());
		Assert.True (PopupShows ());
	}

	[Theory]
	[InlineData (1, "bouncypol_inapp_heptagon", "Heptagon")]
	[InlineData (2, "bouncypol_inapp_octagon", "Octagon")]
	public void OwnedPurchaseUnlocksAndClosesThePopup(int polygon, string sku, string name) {
		Run ("open 1", "wait 0.5", "Listener_Buttons_level Pressed_Poligon " + polygon);
		GoogleIAB.ownedProducts.Add (sku);
		string bought = Run ("Listener_Buttons_level PressedBuyOrUnlock", "wait 0.3");
		// The stub's 990000 price micros show here as 99, that is 0.99 USD in cents.
		Assert.Contains ("unlock sound\npurchaseSucceededEvent: purchase " + sku + "\nGameAnalytics design event: Purchase:" + name + ":Complete\n"
			+ "GameAnalytics business event: USD 99 " + sku + " " + sku, bought);
		Assert.True (polygon == 1 ? PreferencesManager.GetHeptagonUnlock () : PreferencesManager.GetOctagonUnlock ());
		Assert.False (PopupShows ());
		Assert.DoesNotContain (LevelButtons (), b => b.enabled);
		Run ("wait 0.5");
		Assert.DoesNotContain (LevelButtons (), b => !b.enabled);
	}

	[Fact]
	public void EscapeClosesThePopupOnce() {
		Run ("open 1", "Listener_Buttons_level Pressed_Poligon 1");
		// The second escape, pressed while the popup is disappearing, must not trigger it again,
		// so the animator line prints once.
		string closed = Run ("escape", "escape", "wait 0.3");
		Assert.Equal ("popup panel animator: disappear\npopup panel hidden\n", closed);
		Assert.False (Listener_Buttons_level.listener_Buttons_level.isDisappearing);
	}

	[Fact]
	public void NoAdsIsSetOnlyWhenOwned() {
		Run ("IAPUIManager PurchaseNoAds");
		Assert.False (DataManager.dataManager.isNoAds);
		GoogleIAB.ownedProducts.Add ("bouncypol_inapp_noads");
		Run ("IAPUIManager PurchaseNoAds");
		Assert.True (DataManager.dataManager.isNoAds);
	}

	[Fact]
	public void StartFillsTheSkusAndRestoresOwnedProductsSilently() {
		GoogleIAB.ownedProducts.UnionWith (IAPUIManager.skus_array);
		Program.Build ();
		// Run with no lines runs no frame and returns what both builds printed; the absence of any
		// AudioSource line means the start restored the unlocks silently.
		Assert.DoesNotContain ("AudioSource", Run ());
		Assert.Equal (IAPUIManager.skus_array, IAPUIManager.sku_itemType);
		Assert.Equal (new[] { 99, 99, 99 }, IAPUIManager.sku_price);
		Assert.Equal (new[] { "USD", "USD", "USD" }, IAPUIManager.sku_currency);
		Assert.True (PreferencesManager.GetHeptagonUnlock () && PreferencesManager.GetOctagonUnlock () && DataManager.dataManager.isNoAds);
	}
}
