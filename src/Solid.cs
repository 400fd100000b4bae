/*
 * ActiveOneObject shows solids_array[currentSolidIndex] and hides the rest; an index outside the
 * array hides all.
 */
using UnityEngine;


public class Solid : MonoBehaviour {

	public static Solid solid;
	public GameObject[] solids_array; // 0 - Circle, 1 - Hapt, 2- Oct
	public int currentSolidIndex;


	void Awake() {
		solid = this;
	}

	public void ActiveOneObject() {
		for (int i = 0; i < solids_array.Length; i++)
			solids_array [i].SetActive (i == currentSolidIndex);
	}
}
