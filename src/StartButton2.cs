using UnityEngine;

public class StartButton2 : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Spawning this closes the application.
		Application.Quit();
	}
}
