/*
 * Sets Pressed when a click after the screen fade lands within the sprite's bounds, and briefly
 * scales the sprite up by 1.2 for 0.2 s. Pressed stays set until the next click or until another
 * script clears it.
 */
using UnityEngine;

public class KButton : MonoBehaviour {
	public Vector3 ChangeImgSize;
	public bool Pressed;
	Vector2 ImgSize;
	Vector3 StartScale;
	bool PresseffectActive;
	float timer;
	// Use this for initialization
	void Start () {
		// Uses the sprite's bounds extents as half-sizes; ChangeImgSize shrinks the clickable area
		// on each axis.
		ImgSize = GetComponent<tk2dSprite>().GetBounds().extents - ChangeImgSize;
		StartScale = GetComponent<tk2dSprite>().scale;
	}
	
	// Update is called once per frame
	void Update () {
		if (!GSettings.FeadS.Done)
			return;
		if (Input.GetMouseButtonDown(0))
		{
			// Every click rewrites Pressed, so a click elsewhere clears a press nobody has
			// handled.
			Pressed = CheckDis();
			if(Pressed)
				RunEffect();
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
		if (!KHelp.CheckRange(transform.position.x, Input.mousePosition.x, ImgSize.x, GSettings.MouseScale.x))
			return false;
		if (!KHelp.CheckRange(transform.position.y, Input.mousePosition.y, ImgSize.y, GSettings.MouseScale.y))
			return false;
		
		return true;
	}
}
