/*
 * Holds the last game's score, reachable as lastScore after Awake.
 */
using UnityEngine;


public class LastScore : MonoBehaviour {

	public static LastScore lastScore;
	public int lastScoreGame;


	void Awake() {
		lastScore = this;
	}
}
