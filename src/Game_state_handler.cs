/*
 * StartGameWithDelay turns on TouchHandlerSlide input half a second later, through Invoke by
 * method name.
 */
using UnityEngine;


public class Game_state_handler : MonoBehaviour {

	public static Game_state_handler game_state_handler;


	void Awake() {
		game_state_handler = this;
	}

	public void StartGameWithDelay() {
		Invoke ("StartGame", 0.5f);
	}

	void StartGame() {
		TouchHandlerSlide.touchHandler.isEnabled = true;
		Debug.Log ("Game started");
	}
}
