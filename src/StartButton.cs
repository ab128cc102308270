using UnityEngine;

public class StartButton : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Starts the fade and selects menu 1, then removes itself at once.
		GSettings.FeadS.StartFeadIn(2);
		GSettings.MenyIndex = 1;
		Destroy(gameObject);
	}
}
