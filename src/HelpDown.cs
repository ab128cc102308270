using UnityEngine;

public class HelpDown : MonoBehaviour {
	float value;
	tk2dSprite img;
	// Use this for initialization
	void Start () {
		img = GetComponent<tk2dSprite>();
		value = GSettings.Screen.x / 1024;
		// Only the width scales with screen width, relative to 1024.
		img.scale = new Vector3(320 * value, 320, 320);

		Vector3 temp = transform.localPosition;
		temp.x = 0;
		// Sits at 30 percent of screen height from the bottom, less 140 units.
		temp.y = -GSettings.Screen.y * 0.5f - 140 + GSettings.Screen.y * 0.3f;

		transform.localPosition = temp;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
