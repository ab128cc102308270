/*
 * Follows the player with Vector3.SmoothDamp. The target is pushed down by positive Grav and
 * sideways along DirectionMovment, so the view leads the player. It freezes while the game is
 * stopped.
 */
using UnityEngine;

public class CamFollowDamp : MonoBehaviour {
	public Vector3 Offcet;
	public Vector3 velocity;
	public float dampTime;
	public Player Follow;
	public float Xeffect = 0.4f;
	public float Yeffect = 0.4f;
	Vector3 destination;
	void Start () 
	{
	}
	
	void LateUpdate () 
	{
		if (GameHelper.StopGame)
			return;
		
		destination = Follow.transform.position - Offcet;
		if (Follow.Grav > 0)
		{
			destination.y -= Follow.Grav * Yeffect;
		}
		destination.x += Follow.DirectionMovment * Xeffect;
		transform.position = Vector3.SmoothDamp(transform.position, destination, ref velocity, dampTime);
	}
}
