/*
 * Drives the level-select screen, where the player picks a shape. A press disables the buttons,
 * fires the canvas "disappear" animation trigger, and 0.3 s later uses Invoke to swap active
 * objects in SceneActivator.scene.scenes_Array: 1 to 0 to go back, 1 to 2 to play. Shapes 1 and 2
 * start only if PreferencesManager reports them unlocked; otherwise the purchase popup opens.
 * Escape either closes an open popup or acts as Back.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class Listener_Buttons_level : MonoBehaviour {
	
	
	/// <summary>
	/// Set in Awake to the most recently awakened instance, so other screens can call
	/// EnableAllButtonsWithDelay on it.
	/// </summary>
	public static Listener_Buttons_level listener_Buttons_level;
	public Button[] buttons_array_level;
	public GameObject canvas_level_GO;
	Animator canvas_level_AC;
	/// <summary>
	/// Only overwritten when a press really starts the game, so a press on a locked shape leaves
	/// the previous value in place.
	/// </summary>
	private int currentIndexSolid = 100; // 0 - Circle, 1 - Hapt, 2- Oct .. 100 - default vals
	/// <summary>
	/// This is cleared in Awake and in both transition methods, so the next visit to this screen
	/// starts with it false.
	/// </summary>
	public bool isDisappearing = false;


	void Awake() {
		listener_Buttons_level = this;
		// canvas_level_GO needs an Animator; GetComponent returns null without one, and every
		// SetTrigger call below would then throw.
		canvas_level_AC = canvas_level_GO.GetComponent<Animator>();
		// The buttons start disabled so that no press is handled before Start schedules them to be
		// re-enabled.
		DisableAllButtons();
		isDisappearing = false;
	}
	
	// Use this for initialization
	void Start () {
		EnableAllButtonsWithDelay ();
	}




	void DisableAllButtons() {
		foreach (Button cur_button in buttons_array_level)
			cur_button.enabled = false;
	}
	
	public void EnableAllButtonsWithDelay () {
		// Invoke finds EnableAllButtons by name after 0.5 s of scaled time, so renaming that
		// method breaks this call without any compile error.
		Invoke("EnableAllButtons", 0.5f);
	}
	
	void EnableAllButtons() {
		foreach (Button cur_button in buttons_array_level)
			cur_button.enabled = true;
	}
	
	
	
	//Pressed Back Button
	public void Pressed_BackButton() {
		DisableAllButtons ();
		// The 0.3 s delay lets the "disappear" animation play before this screen's object is
		// deactivated.
		canvas_level_AC.SetTrigger ("disappear");

		Invoke ("From_level_To_Main", 0.3f);
	}


	//Pressed Poligon
	public void Pressed_Poligon(int poligonIndex) {
		if (poligonIndex == 1) {
			if(PreferencesManager.GetHeptagonUnlock()) {
				DisableAllButtons ();
				
				currentIndexSolid = poligonIndex;
				canvas_level_AC.SetTrigger ("disappear");
				Invoke ("From_level_To_Game", 0.3f);
			}
			else {
				DisableAllButtons ();
				// The shape is locked, so the buttons are disabled and the popup opens item 7.
				// Nothing in this method re-enables the buttons afterwards.
				popup_IAP.popup.OnItemPressed(7);
			}
		}
		else if (poligonIndex == 2) {
			if(PreferencesManager.GetOctagonUnlock()) {
				DisableAllButtons ();
				currentIndexSolid = poligonIndex;
				canvas_level_AC.SetTrigger ("disappear");
				Invoke ("From_level_To_Game", 0.3f);
			}
			else {
				DisableAllButtons ();
				popup_IAP.popup.OnItemPressed(8);
			}
			
		}
		else {
			// Any index other than 1 or 2, including 0, starts the game with no unlock check.
			DisableAllButtons ();
			currentIndexSolid = poligonIndex;
			canvas_level_AC.SetTrigger ("disappear");
			Invoke ("From_level_To_Game", 0.3f);
		}

	}
	
	

	public void PressedBuyOrUnlock()
	{
		popup_IAP.popup.OnBuyOrUnlockPressed();
	}

	
	void From_level_To_Main() {
		isDisappearing = false;
		SceneActivator.scene.scenes_Array [1].SetActive (false);
		SceneActivator.scene.scenes_Array [0].SetActive (true);
		
		// The main screen applies its own 0.5 s delay before its buttons accept presses.
		Listener_Buttons_main.listener_buttons_main.EnableAllButtonsWithDelay ();
	}
	
	void From_level_To_Game() {
		isDisappearing = false;
		SceneActivator.scene.scenes_Array [1].SetActive (false);
		SceneActivator.scene.scenes_Array [2].SetActive (true);
		
		MusicManager.musicManager.PlaySound (1);

		// The index must be set before ActiveOneObject so that the chosen shape is the one
		// activated.
		Solid.solid.currentSolidIndex = currentIndexSolid;
		Solid.solid.ActiveOneObject ();
		
		// In tutorial mode the round is not started. The tutorial object is shown and touch input
		// is enabled instead.
		if (!DataManager.dataManager.isTutorial) {
			Game_state_handler.game_state_handler.StartGameWithDelay ();
		}
		else {
			DataManager.dataManager.game_tutorial_1.SetActive (true);
			TouchHandlerSlide.touchHandler.isEnabled =  true;
		}
	}


	void Update() {
		if(Input.GetKeyDown(KeyCode.Escape)) {
			// The popup counts as open exactly when its panel's Image component is enabled.
			if(popup_IAP.popup.panel.GetComponent<Image>().enabled) {
				// GetKeyDown fires once per press, but repeated presses while the popup animates
				// out would call DisappearPopUp again. The flag blocks this.
				if(!isDisappearing) {
					popup_IAP.popup.DisappearPopUp();
					isDisappearing = true;
				}
			}
			else {
				Pressed_BackButton();
			}
		}
	}

	
}
