/*
 * Runs the game-over screen with the same disable, animate, then delayed scene-swap pattern: Play
 * goes from index 3 to 2, Back goes from 3 to 0. Opening the leaderboard or achievements while
 * signed out sets isToLoadScore. Update then polls each frame and submits LastScore once
 * GameServicesManager_Handler reports a login.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using GameAnalyticsSDK;

public class Listener_Buttons_lose : MonoBehaviour {


	public static Listener_Buttons_lose listener_buttons_lose;
	public Button[] buttons_array_lose;
	public GameObject canvas_lose_GO;
	Animator canvas_lose_AC;
	/// <summary>
	/// Set only when a service panel was opened while signed out. It is cleared after the submit
	/// and on every screen exit.
	/// </summary>
	bool isToLoadScore = false;
	
	
	void Awake() {
		isToLoadScore = false;
		listener_buttons_lose = this;
		canvas_lose_AC = canvas_lose_GO.GetComponent<Animator>();
		DisableAllButtons();
	}

	// Use this for initialization
	void Start () {
		EnableAllButtonsWithDelay ();
	}

	void DisableAllButtons() {
		foreach (Button cur_button in buttons_array_lose)
			cur_button.enabled = false;
	}

	void EnableAllButtons() {
		foreach (Button cur_button in buttons_array_lose)
			cur_button.enabled = true;
	}

	public void EnableAllButtonsWithDelay () {
		Invoke("EnableAllButtons", 0.5f);
	}


	
	
	//Pressed Play Button
	public void Pressed_PlayButton() {
		DisableAllButtons ();
		// The 0.3 s Invoke delay lets the "disappear" animation play before the scene objects
		// switch.
		canvas_lose_AC.SetTrigger ("disappear");
		
		
		Invoke ("From_lose_To_play", 0.3f);
	}
	
	//Pressed BackButton
	public void Pressed_BackMenuButton() {
		DisableAllButtons ();
		canvas_lose_AC.SetTrigger ("disappear");

		Invoke ("From_lose_To_main", 0.3f);
	}

	public void PressedLeaderBoard() {
		if (Prime31.GameServicesManager_Handler.isLogged ()) {
			// Already signed in: nothing is deferred. The panel opens directly.
			isToLoadScore = false;
		} else {
			isToLoadScore = true;
		}
		Prime31.GameServicesManager_Handler.ShowLeaderboard ();
	}

	public void PressedAchievement() {
		if (Prime31.GameServicesManager_Handler.isLogged ()) {
			isToLoadScore = false;
		} else {
			isToLoadScore = true;
		}
		Prime31.GameServicesManager_Handler.ShowAchievements ();
	}
	
	void From_lose_To_main() {
		isToLoadScore = false;
		SceneActivator.scene.scenes_Array [3].SetActive (false);
		SceneActivator.scene.scenes_Array [0].SetActive (true);
		
		MusicManager.musicManager.PlaySound (0);
		
		Listener_Buttons_main.listener_buttons_main.EnableAllButtonsWithDelay ();
	}
	
	
	void From_lose_To_play() {
		// Both cup icons are reset so the new round starts without the previous one's indicator.
		DataManager.dataManager.Change_Lose_Icon_Cup (false);
		isToLoadScore = false;
		SceneActivator.scene.scenes_Array [3].SetActive (false);
		SceneActivator.scene.scenes_Array [2].SetActive (true);
		
		MusicManager.musicManager.PlaySound (1);

		DataManager.dataManager.Change_Game_Icon_Cup (false);

		// No index is assigned here, so the shape from the last round is replayed.
		Solid.solid.ActiveOneObject ();
		Game_state_handler.game_state_handler.StartGameWithDelay ();
	}

	public void ShareSreenshot() {
		GameAnalytics.NewDesignEvent("GameOver:Share:Screenshot");
		// Builds the text as localized string 29, the score, localized string 30, then the game
		// link, joined by spaces. For example, a score of 42 gives "<29> 42 <30> <url>".
		string sendText = CustomLocalizationText.customLoc.allStrings[29] + " " + LastScore.lastScore.lastScoreGame.ToString() + " " +  CustomLocalizationText.customLoc.allStrings[30] + " " + SocialLinks.urlGame;
		MobileNative.ShareScreenshot (sendText);
	}
	
	
	void Update() {

		if(Input.GetKeyDown(KeyCode.Escape)) {
			// Unlike the level screen, Escape here always leaves for the main menu, with no popup
			// check.
			Pressed_BackMenuButton();
		}

		// Polled every frame. The submit happens at most once per deferral because the flag is
		// cleared right after.
		if (isToLoadScore && Prime31.GameServicesManager_Handler.isLogged ()) {
			Prime31.GameServicesManager_Handler.SubmitScore (LastScore.lastScore.lastScoreGame);
			isToLoadScore = false;
		}
		
	}
	
}
