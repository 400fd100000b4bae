/*
 * Awake publishes it. EnableAllButtonsWithDelay re-enables every main-screen button half a second
 * later through Invoke, which names the private method.
 */
using UnityEngine;
using UnityEngine.UI;


public class Listener_Buttons_main : MonoBehaviour {

	public static Listener_Buttons_main listener_buttons_main;
	public Button[] buttons_array_main;


	void Awake() {
		listener_buttons_main = this;
	}

	public void EnableAllButtonsWithDelay () {
		Invoke("EnableAllButtons", 0.5f);
	}

	void EnableAllButtons() {
		foreach (Button cur_button in buttons_array_main)
			cur_button.enabled = true;
	}
}
