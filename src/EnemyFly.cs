/*
 * Sends a background flyer across the view. It starts 200 units beyond the left or right camera
 * edge at a random height and heads toward a random height at the camera's x. It moves by shifting
 * its PralaxImg start position and replays animation clip 1 periodically. It hides once it is over
 * 1000 units horizontally or 700 vertically from the screen centre.
 */
using UnityEngine;
using System;
using System.Collections.Generic;


public class EnemyFly : MonoBehaviour {

	public tk2dAnimatedSprite ASprite;
	public List<tk2dSpriteAnimation> Animations;
	
	float BlinkTimer;
	
	float Speed = 365;
	
	Vector3 Direction;

	private PralaxImg PI;

	Vector3 startPos;
	Vector3 EndPos;
	
	float TempX;
	
	public float RandomTimer = 0;
	
	bool Fly;

	public GameObject Cam;

	// Use this for initialization
	void  Start ()
	{
		ResetTimer();
		
		Direction = Vector3.left;
		
		PI = GetComponent<PralaxImg>();
		
		ResetPos();
		// The flight set up by ResetPos is cancelled just below, so the first launch waits for
		// this random 0–8 s timer.
		RandomTimer = UnityEngine.Random.Range(0f, 8f);
		Fly = false;
		ASprite.gameObject.active = false;
		PI.DontUsePara = true;
	}

	void Update () {
		if (!Fly)
		{
			if (RandomTimer > 0)
			{
				RandomTimer -= Time.deltaTime;
				if (RandomTimer <= 0)
				{
					// This timer is not counted down during a flight, so after the flyer leaves
					// the view it relaunches 0–0.8 s later.
					RandomTimer = UnityEngine.Random.Range(0, 0.8f);
					
					ResetPos();
				}
			} 
		}
		if (!Fly)
			return;
			
		if (BlinkTimer > 0)
		{
			BlinkTimer -= Time.deltaTime;
			if (BlinkTimer <= 0)
			{
				ASprite.Play(1);
				ResetTimer();
			}
		}

		PI.startPos += Direction * Speed * Time.deltaTime;

		// The screen centre is the camera position plus half the screen size.
		if ((CheckDis(transform.position.x, Cam.transform.position.x + GSettings.Screen.x * 0.5f) > 1000) ||
		    (CheckDis(transform.position.y, Cam.transform.position.y + GSettings.Screen.y * 0.5f) > 700))
		{
			Fly = false;
			ASprite.gameObject.active = false;
		}
	}
	
	float CheckDis(float A, float B)
	{
		A -= B;
		if (A < 0)
			A = -A;
		return A;
	}
	
	void ResetTimer()
	{
		// The int overload excludes its maximum, so this is always 1 and clip 1 replays once a
		// second.
		BlinkTimer = UnityEngine.Random.Range(1, 2);
	}
	
	void ResetPos()
	{
		ASprite.gameObject.active = true;
		// World 0 picks one of clips 0–3 and any other world picks 4–7, so Animations needs at
		// least eight entries.
		if (GameHelper.GrafikWorldNr == 0)
			ASprite.anim = Animations[UnityEngine.Random.Range(0, 4)];
		else
			ASprite.anim = Animations[UnityEngine.Random.Range(4, 8)];
		ASprite.Play(0);
		// Half the time the flyer starts 200 units left of the camera, otherwise 200 past the
		// right screen edge.
		if (UnityEngine.Random.Range(0, 10) < 5)
		{
			TempX = Cam.transform.position.x  - 200;
		}
		else
		{
			TempX = Cam.transform.position.x + GSettings.Screen.x + 200;
		}
		startPos.x = TempX;
		startPos.y = UnityEngine.Random.Range(Cam.transform.position.y, Cam.transform.position.y + GSettings.Screen.y);
		startPos.z = 400;
		EndPos.x = Cam.transform.position.x;
		EndPos.y = UnityEngine.Random.Range(Cam.transform.position.y, Cam.transform.position.y + GSettings.Screen.y);
		EndPos.z = 400;
		Direction = EndPos - startPos;
		Direction.Normalize();
		transform.rotation = Quaternion.LookRotation(Direction);
		
		PI.startPos = startPos;
		Fly = true;
	}


}
