/*
 * Toggles GameHelper.StopGame and GameHelper.Pause when spawned, then destroys itself.
 */
using UnityEngine;

public class PauseGame : MonoBehaviour {

	// Use this for initialization
	void Start () {
		GameHelper.StopGame = !GameHelper.StopGame;
		GameHelper.Pause = !GameHelper.Pause;
		Destroy(gameObject);
	}
}
