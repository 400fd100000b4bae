/*
 * Awake loads the strings text resource, split into lines, and publishes itself as customLoc.
 */
using UnityEngine;


public class CustomLocalizationText : MonoBehaviour {

	public static CustomLocalizationText customLoc;
	public string[] allStrings;


	void Awake() {
		customLoc = this;
		allStrings = Resources.Load<TextAsset> ("strings").text.Split ('\n');
	}
}
