/*
 * Drives a draggable knob that chooses CamMove.State. Pressing within 100 units grabs the knob,
 * and dragging lerps it along 580 units while tracking the nearest Value entry. Releasing snaps
 * the knob to that entry. The state then steps one index at a time toward the choice, waiting 0.4
 * s after a step up and 0.2 s after a step down.
 */
using System.Collections.Generic;
using UnityEngine;

public class MoveItem : MonoBehaviour {
	public float Speed = 10;
	Vector3 temp, temp2;
	bool Down;
	int Off;
	public List<float> Value;
	int Current;
	int Closet;
	public MoveCamera CamMove;
	bool Sett;
	float WTimer;
	// Use this for initialization
	void Start () {
		Off = 210;
		Sett = false;
		CamMove.Run();
	}

	void OnEnable()
	{
		// Rerunning Start on enable clears Sett, so the next Update snaps the knob to CamMove's
		// current state.
		Start();
	}

	// Update is called once per frame
	void Update () {


	
		if (WTimer > 0)
			WTimer -= Time.deltaTime;
		if (!Sett)
		{

			Current = Closet = CamMove.State;
			temp = transform.position;
			temp.x = Value[CamMove.State] + Off;
			transform.position = temp;
			Sett = true;
			
		}

		

		if (Input.GetMouseButtonUp(0))
		{
			Down = false;
			transform.localScale = Vector3.one;
			temp = transform.position;
			temp.x = Value[Closet] + Off;
			transform.position = temp;
		}
		if (Input.GetMouseButtonDown(0))
		{
			temp = transform.position;
			temp.z = 0;
			temp2 = Input.mousePosition;
			temp2.x *= GSettings.MouseScale.x;
			temp2.y *= GSettings.MouseScale.y;
			// The mouse position is scaled by MouseScale, and the knob position has z zeroed, so
			// the 100-unit grab radius is measured in the plane.
			if (Vector3.Distance(temp ,temp2) < 100)
			{
				
				Down = true;
			}
		}
		if (Down)
		{
			transform.localScale = Vector3.one * 1.3f;
			if (Input.GetMouseButton(0))
			{
				temp2 = Input.mousePosition;
				temp2.x *= GSettings.MouseScale.x;
				temp2.y *= GSettings.MouseScale.y;

				temp = transform.position;
				temp.x = temp2.x;
				// Clamps the knob's x to Off..Off+580, i.e. 210 to 790.
				if (temp.x - Off < 0)
					temp.x = Off;
				else if (temp.x - Off > 580)
					temp.x = 580 + Off;
			

				transform.position = Vector3.Lerp(transform.position ,temp , Time.deltaTime * Speed);
			}
			
			// Finds the nearest Value: with entries 0, 290, 580 and the knob at x 400 (190 past
			// Off), the distances are 190, 100 and 390, so Closet is 1.
			Dist = 10000;
			for (int i = 0; i < Value.Count; i++)
			{
				tempDist = GetDis(transform.position.x - Off, Value[i]);
				if (tempDist < Dist)
				{
					Dist = tempDist;
					Closet = i;
				}
			}
		}
		if (Current != Closet && WTimer <= 0)
		{
			if (Current < Closet)
			{
				Current ++;
				WTimer = 0.4f;
			}
			if (Current > Closet)
			{
				Current --;
				WTimer = 0.2f;
			}
			CamMove.State = Current;
		}
	}
	float Dist;
	float tempDist;
	
	float GetDis(float x, float y)
	{
		x -= y;
		if (x < 0)
			x = -x;
		return x;
	}
}
