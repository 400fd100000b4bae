/*
 * Awake publishes it as dataManager. It holds the tutorial and no-ads flags and the cup icons, and
 * stores heptagon or octagon unlocks in PlayerPrefs through PreferencesManager. The plain unlock
 * methods also play sound 2, which needs MusicManager awake; the NoSound forms only store the
 * unlock.
 */
using UnityEngine;


public class DataManager : MonoBehaviour {

	public static DataManager dataManager;
	public bool isTutorial;
	public bool isNoAds;
	public GameObject game_tutorial_1;
	public GameObject lose_icon_cup;
	public GameObject game_icon_cup;


	void Awake() {
		dataManager = this;
	}

	public void Change_Lose_Icon_Cup(bool isActive) {
		lose_icon_cup.SetActive (isActive);
	}

	public void Change_Game_Icon_Cup(bool isActive) {
		game_icon_cup.SetActive (isActive);
	}

	public void SetNoAds() {
		isNoAds = true;
	}

	public void Unlock_Heptagon() {
		Unlock_Heptagon_NoSound ();
		MusicManager.musicManager.PlaySound (2);
	}

	public void Unlock_Octagon() {
		Unlock_Octagon_NoSound ();
		MusicManager.musicManager.PlaySound (2);
	}

	public void Unlock_Heptagon_NoSound() {
		PreferencesManager.SetHeptagonUnlock ();
	}

	public void Unlock_Octagon_NoSound() {
		PreferencesManager.SetOctagonUnlock ();
	}
}
