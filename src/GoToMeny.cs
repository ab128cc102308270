using UnityEngine;

public class GoToMeny : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Waits for the fade to finish before switching to menu 1 and destroying itself.
		GSettings.FeadS.StartFeadIn(3);
	}
	
	// Update is called once per frame
	void Update () {
		if (GSettings.FeadS.Done)
		{
			GSettings.MenyIndex = 1;
			GSettings.MH.FeadIn(0, 3);
			Destroy(gameObject);
		}
	}
}
