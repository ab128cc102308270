using UnityEngine;

public class BackGround : MonoBehaviour {
	public Vector2 Img;
	public float Add =  2;
	// Use this for initialization
	void Start () {
		Vector3 temp = GetComponent<tk2dSprite>().scale;
		// Both axes use the width ratio to keep the aspect.
		temp.x *= GSettings.Screen.x / Img.x;
		temp.y *= GSettings.Screen.x / Img.x;
		GetComponent<tk2dSprite>().scale = temp;
		// This simplifies to the screen centre, Screen/2 on each axis.
		transform.localPosition = new Vector3(Img.x * (GSettings.Screen.x / Img.x) * 0.5f, Img.y * (GSettings.Screen.y / Img.y) * 0.5f, transform.position.z);

	}

	public void Sett()
	{
	}
	
}
