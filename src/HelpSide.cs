using UnityEngine;

public class HelpSide : MonoBehaviour {
	public bool Left;
	// Use this for initialization
	void Start () {
		float value = GSettings.Screen.x / 1024;

		Vector3 temp = transform.localPosition;
		if (Left)
			temp.x = -GSettings.Screen.x * 0.5f + 81 + 25 * value;
		else
			temp.x = GSettings.Screen.x * 0.5f - 81 - 25 * value;

		temp.y = -GSettings.Screen.y * 0.5f + 175 + GSettings.Screen.y * 0.3f;
		
		transform.localPosition = temp;


	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
