/*
 * Anchors the object at start to a screen edge or the centre using the IPos flags plus Offcet.
 * Each click spawns RunObj if the raw mouse position lies inside its half-size box, measured
 * relative to CamPos when one is set. It adds no MouseStartPos shift, ignores the fade state and
 * has no press effect.
 */
using UnityEngine;

public class GuiImg2 : MonoBehaviour {

	public Vector2 ImgSize;
	public GameObject RunObj;
	public IPos A;
	public GameObject CamPos;
	public Vector2 Offcet;
	// Use this for initialization
	void Start () {
		// Turns ImgSize into half-extents for KHelp.CheckRange, e.g. 100 at sprite scale 320 gives
		// 50.
		ImgSize.x *= GetComponent<tk2dSprite>().scale.x / 320 * 0.5f;
		ImgSize.y *= GetComponent<tk2dSprite>().scale.y / 320 * 0.5f;
		Vector3 temp = transform.localPosition;
		if (A.CenterX)
		{
			temp.x = Offcet.x;
			
		}
		if (A.CenterY)
		{
			temp.y = Offcet.y;
		}
		// The edge flags are checked after the centre flags, so Left, Right, Top or Bottom win on
		// their axis.
		if (A.Left)
		{
			temp.x =  -GSettings.Screen.x * 0.5f + Offcet.x;
		}
		if (A.Right)
		{
			temp.x = GSettings.Screen.x * 0.5f + Offcet.x;
		}
		if (A.Top)
		{
			temp.y = GSettings.Screen.y * 0.5f + Offcet.y;
		}
		if (A.Bottom)
		{
			temp.y = -GSettings.Screen.y * 0.5f + Offcet.y;
		}
		transform.localPosition = temp;

	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonDown(0))
		{
			if (CamPos == null)
			{
				CheckDis();
			}
			else
			{
				CheckCamDis();
			}
		}
	}

	void CheckDis()
	{
		if (!KHelp.CheckRange(transform.position.x, Input.mousePosition.x, ImgSize.x, GSettings.MouseScale.x))
			return;
		if (!KHelp.CheckRange(transform.position.y, Input.mousePosition.y, ImgSize.y, GSettings.MouseScale.y))
			return;
		
		Instantiate(RunObj);
	}

	void CheckCamDis()
	{
        if (!KHelp.CheckRange(transform.position.x - CamPos.transform.position.x, Input.mousePosition.x, ImgSize.x, GSettings.MouseScale.x))
			return;
        if (!KHelp.CheckRange(transform.position.y - CamPos.transform.position.y, Input.mousePosition.y, ImgSize.y, GSettings.MouseScale.y))
			return;

		Instantiate(RunObj);
	}
}
