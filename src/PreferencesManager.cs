/*
 * Stores each polygon unlock as a PlayerPrefs int set to 1. A missing key reads 0, so both start
 * locked, and no method locks them again.
 */
using UnityEngine;


public static class PreferencesManager {

	public static bool GetHeptagonUnlock() {
		return PlayerPrefs.GetInt ("HeptagonUnlock", 0) == 1;
	}

	public static bool GetOctagonUnlock() {
		return PlayerPrefs.GetInt ("OctagonUnlock", 0) == 1;
	}

	public static void SetHeptagonUnlock() {
		PlayerPrefs.SetInt ("HeptagonUnlock", 1);
	}

	public static void SetOctagonUnlock() {
		PlayerPrefs.SetInt ("OctagonUnlock", 1);
	}
}
