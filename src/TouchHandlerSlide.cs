/*
 * Holds whether slide input is on; it starts off.
 */
using UnityEngine;


public class TouchHandlerSlide : MonoBehaviour {

	public static TouchHandlerSlide touchHandler;
	public bool isEnabled = false;


	void Awake() {
		touchHandler = this;
	}
}
