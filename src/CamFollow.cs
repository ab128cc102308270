/*
 * Keeps the camera on the player in LateUpdate. It subtracts half the screen so the player sits in
 * the middle of the view. The camera holds still while GameHelper.StopGame or GameHelper.CamStuck
 * is set.
 */
using UnityEngine;

public class CamFollow : MonoBehaviour {
	public Player Follow;
	public Vector3 Offcet;
	public float Speed;
	public float Speed2 = 50;
	Vector3 Pos;
	Vector3 MoveToPos;
	public float Xeffect = 0.4f;
	public float Yeffect = 0.4f;
	float CurrentSpeed;
	float tempTime;
	
	
	void Start () {
		Offcet = new Vector3(GSettings.Screen.x * 0.5f, GSettings.Screen.y * 0.5f, 10);
		// Pos is seeded here so SmothCam's lerp and SettPosition begin from the player's current
		// position.
		Pos = Follow.transform.position - Offcet;
	}

	void LateUpdate () {
		if (GameHelper.StopGame)
			return;
		
		if (!GameHelper.CamStuck)
		{
			Pos = Follow.transform.position - Offcet;
			Pos.z = 0;
			transform.position = Pos;
		}
	}
	
	
	void SmothCam()
	{
		tempTime = 0.02f;
		MoveToPos = Follow.transform.position - Offcet;
		if (Follow.Grav > 0)
		{
			MoveToPos.y -= Follow.Grav * Yeffect;
		}
		
		MoveToPos.x += Follow.DirectionMovment * Xeffect;
		if (!GameHelper.CamStuck)
		{
			Pos = Vector3.Lerp(Pos, MoveToPos, tempTime * Speed);
			CurrentSpeed = Speed;
		}
		else
		{
			// While stuck, the lerp factor drops by 0.02·Speed on each call, so the camera eases
			// to a halt instead of stopping dead.
			CurrentSpeed -= tempTime * Speed;
			
			Pos = Vector3.Lerp(Pos, MoveToPos, tempTime * CurrentSpeed);
		}
		Pos.z = 0;
		transform.position = Pos;
	}
	
	public void SettPosition()
	{
		transform.position = Pos = Follow.transform.position - Offcet;
	}
}
