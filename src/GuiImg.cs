/*
 * At wake, halves ImgSize by the transform's scale and can move the object to the horizontal or
 * vertical screen centre.
 */
using UnityEngine;

public class GuiImg : MonoBehaviour {

	public Vector2 ImgSize;
	public bool CenterX;
	public bool CenterY;
	void Awake () 
	{
		ImgSize.x *= transform.localScale.x * 0.5f;
		ImgSize.y *= transform.localScale.y * 0.5f;
		Vector3 temp = transform.localPosition;
		if (CenterX)
		{
			temp.x = GSettings.Screen.x * 0.5f;
			
		}
		if (CenterY)
		{
			temp.y = GSettings.Screen.y * 0.5f;
		}
		transform.localPosition = temp;
	}

	void Update () 
	{

	}

}
