/*
 * Moves a sprite between three local targets: StartPos (state 0, centered), the origin (1, in) and
 * 1000 units past StartPos on the same ray (2, out). start(i) snaps to a target, while GoCenter,
 * GoIn and GoOut glide there. Update scales the sprite by its distance from the origin relative to
 * StartPos, capped at 6. It sets Done within 10 units of the target.
 */
using UnityEngine;

public class MoveImg : MonoBehaviour {
	
	private tk2dSprite img;
	
	
	private Vector3 StartPos;
	private Vector3 GoTo;
	private Vector3 dir;
	
	private float CenterDis;
	
	public bool Center;
	
	private float Speed = 85;
	public bool Done;
	
	private int CurrentState;
	
	void Awake () {
		
		img = GetComponent<tk2dSprite>();
		
		StartPos = transform.localPosition;
		
		
		dir = StartPos;
		dir.Normalize();
		// 0 = Center,1 = In,2 = Out
		
		CenterDis = Vector3.Distance(Vector3.zero,StartPos);
		
	}
	
	public void start (int i) {
		Done = false;
		
		if(i==0){
			transform.localPosition = StartPos;
			GoTo = StartPos;
			Center = true;
			
			CurrentState = 0;
		}
		
		if(i==1){
			transform.localPosition = Vector3.zero;
			GoTo = Vector3.zero;
			Center = false;
			
			CurrentState = 1;
		}
		
		if(i==2){
			transform.localPosition = StartPos + dir*1000;
			GoTo = StartPos + dir*1000;
			Center = false;
			
			CurrentState = 2;
			
		}
		
		
		
	}
	
	private float Temp,TempD;
	void Update () {
	
		if(Done) return;
		
		
		// Distance is taken before this frame's move, so the scale trails the position by one
		// frame.
		TempD = Vector3.Distance(transform.localPosition,Vector3.zero);
		
		// A constant-speed step followed by a Slerp blend keeps the approach from stalling once
		// the Slerp steps become tiny.
		transform.localPosition = Vector3.MoveTowards(transform.localPosition,GoTo,Time.deltaTime * Speed);
		
		
		transform.localPosition = Vector3.Slerp(transform.localPosition,GoTo,Time.deltaTime);
		
		Temp = TempD/CenterDis;
		
		if(Temp>6) Temp = 6;
		
		transform.localScale = Vector3.one * Temp;
		
		if(Vector3.Distance(transform.localPosition,GoTo)<10){
			
			Done = true;
			
			if(CurrentState == 1){
				// Arriving at the origin collapses the sprite to zero scale so it vanishes.
				transform.localScale = Vector3.zero;
			}
			
		}
		
		
		
	}
	
	public void GoOut () {
		GoTo = StartPos + dir*1000;
		Done = false;
		Center = false;
		
		CurrentState = 2;
	}
	public void GoCenter () {
		GoTo = StartPos;
		Done = false;
		Center = true;
		
		CurrentState = 0;
	}
	
	public void GoIn () {
		GoTo = Vector3.zero;
		Done = false;
		Center = false;
		
		CurrentState = 1;
	}
	
	public void Fast () {
		
	}
}
