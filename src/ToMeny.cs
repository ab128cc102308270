using UnityEngine;

public class ToMeny : MonoBehaviour {

	// Use this for initialization
	void Start () {
		GSettings.FeadS.StartFeadIn(2);
		GSettings.MenyIndex = 0;
		// Only this component is destroyed, not its GameObject.
		Destroy(this);
	}
}
