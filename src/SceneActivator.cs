using UnityEngine;


public class SceneActivator : MonoBehaviour {

	public static SceneActivator scene;
	public GameObject[] scenes_Array; // 0 - main, 1 - level, 2 - game, 3 - lose


	void Awake() {
		scene = this;
	}
}
