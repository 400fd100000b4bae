/*
 * Opens the purchase popup for a pressed item and closes it with an animation. Awake caches the
 * panel's Animator, so panel must be wired first. HidePopUp runs 0.3 s after the disappear trigger
 * and re-enables the level buttons after their delay.
 */
using UnityEngine;
using UnityEngine.UI;


public class popup_IAP : MonoBehaviour {

	public static popup_IAP popup;
	public GameObject panel;
	public Prime31.IAPUIManager iapUIManager;
	Animator panel_AC;
	int currentItem; // 7 - Hept, 8 - Oct


	void Awake() {
		popup = this;
		panel_AC = panel.GetComponent<Animator>();
	}

	public void OnItemPressed(int itemIndex) {
		currentItem = itemIndex;
		panel.SetActive (true);
		panel.GetComponent<Image>().enabled = true;
	}

	public void OnBuyOrUnlockPressed() {
		// Only 7 and 8 buy; any other stored index does nothing.
		if (currentItem == 7)
			iapUIManager.PurchaseHeptagon ();
		else if (currentItem == 8)
			iapUIManager.PurchaseOctagon ();
	}

	public void DisappearPopUp() {
		panel_AC.SetTrigger ("disappear");
		Invoke ("HidePopUp", 0.3f);
	}

	void HidePopUp() {
		panel.GetComponent<Image>().enabled = false;
		panel.SetActive (false);
		Listener_Buttons_level.listener_Buttons_level.isDisappearing = false;
		Listener_Buttons_level.listener_Buttons_level.EnableAllButtonsWithDelay ();
	}
}
