/*
 * Places a tk2d sprite button once at wake, anchored to a screen edge or the centre by the IPos
 * flags plus Offcet. After GSettings.FeadS.Done50 is set, each click is hit-tested through
 * KHelp.CheckRange against the button's half-size box, relative to CamPos when one is set. A hit
 * spawns RunObj and, with PressEffect, enlarges the sprite by 1.2 for 0.2 s.
 */
using UnityEngine;

public class Button : MonoBehaviour {
	public Vector2 ImgSize;
	public GameObject RunObj;
	public IPos A;
	public GameObject CamPos;
	public Vector2 Offcet;
	public bool ScaleOffcet;
	public bool PressEffect;
	Vector3 StartScale;

	Vector3 tempScale;
	bool PresseffectActive;
	float timer;
	void OnEnable()
	{
		// Restores the resting scale on every re-enable, so a press effect cut off by disabling
		// does not leave the sprite enlarged.
		GetComponent<tk2dSprite>().scale = StartScale;
	}
	// Use this for initialization
	void Awake () {
		float value = 1;
		StartScale = GetComponent<tk2dSprite>().scale;
		if (ScaleOffcet)
		{
			// Offsets scale with screen width against a 1024 base: a 2048-wide screen doubles
			// Offcet.
			value = GSettings.Screen.x / 1024;
		}
		// Converts ImgSize into half-extents for the hit test, e.g. ImgSize.x 100 at sprite scale
		// 320 gives 50.
		ImgSize.x *= GetComponent<tk2dSprite>().scale.x / 320 * 0.5f;
		ImgSize.y *= GetComponent<tk2dSprite>().scale.y / 320 * 0.5f;
		Vector3 temp = transform.localPosition;
		if (A.CenterX)
		{
			temp.x = Offcet.x * value;
			
		}
		if (A.CenterY)
		{
			temp.y = Offcet.y * value;
		}
		// The edge checks come after the centre checks, so an edge flag wins over a centre flag on
		// the same axis.
		if (A.Left)
		{
			temp.x =  -GSettings.Screen.x * 0.5f + Offcet.x * value;
		}
		if (A.Right)
		{
			temp.x = GSettings.Screen.x * 0.5f + Offcet.x * value;
		}
		if (A.Top)
		{
			temp.y = GSettings.Screen.y * 0.5f + Offcet.y * value;
		}
		if (A.Bottom)
		{
			temp.y = -GSettings.Screen.y * 0.5f + Offcet.y * value;
		}
		transform.localPosition = temp;
	}
	
	// Update is called once per frame
	void Update () {
		if (!GSettings.FeadS.Done50)
			return;
		if (Input.GetMouseButtonDown(0))
		{
			if (CamPos == null)
			{
				// The hit test runs first, so a hit spawns RunObj even when PressEffect is off.
				if (CheckDis() && PressEffect)
					RunEffect();
			}
			else
			{
				if (CheckCamDis() && PressEffect)
					RunEffect();
			}
		}
		PressEffectUpdate();
	}

	void RunEffect()
	{
		if (!PresseffectActive)
		{
			timer = 0.2f;
			PresseffectActive = true;
			GetComponent<tk2dSprite>().scale = StartScale * 1.2f;
		}
	}

	void PressEffectUpdate()
	{
		if (PresseffectActive)
		{
			timer -= Time.deltaTime;
			if (timer <= 0)
			{
				PresseffectActive = false;
				GetComponent<tk2dSprite>().scale = StartScale;
			}
		}
	}

	bool CheckDis()
	{
		if (!KHelp.CheckRange(transform.position.x, Input.mousePosition.x + GSettings.MouseStartPos.x, ImgSize.x, GSettings.MouseScale.x))
			return false;
		if (!KHelp.CheckRange(transform.position.y, Input.mousePosition.y + GSettings.MouseStartPos.y, ImgSize.y, GSettings.MouseScale.y))
			return false;

		Instantiate(RunObj);
		return true;
	}

	bool CheckCamDis()
	{
        if (!KHelp.CheckRange(transform.position.x - CamPos.transform.position.x, Input.mousePosition.x + GSettings.MouseStartPos.x, ImgSize.x, GSettings.MouseScale.x))
			return false;
        if (!KHelp.CheckRange(transform.position.y - CamPos.transform.position.y, Input.mousePosition.y + GSettings.MouseStartPos.y, ImgSize.y, GSettings.MouseScale.y))
			return false;

		Instantiate(RunObj);
		return true;
	}
}
