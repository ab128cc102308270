/*
 * Calls GameHelper.MS.RestartIn(0.1f), clears Pause and StopGame, then destroys itself.
 */
using UnityEngine;

public class RestarB : MonoBehaviour {

	// Use this for initialization
	void Start () {
		GameHelper.MS.RestartIn(0.1f);
		GameHelper.Pause = false;
		GameHelper.StopGame = false;
		Destroy(gameObject);
	}
}
