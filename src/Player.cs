/*
 * Moves the player for the game. Awake registers it as GameHelper.GamePlayer. Update runs the
 * debug keys and then stops while frozen. Otherwise it either plays the black-hole suck-in or
 * applies input, gravity and item checks. Grav is a downward speed and DirectionMovment a sideways
 * speed, both added into pos, which overwrites transform.position each frame. Restart and SettPos
 * keep pos and the transform in step.
 */
using UnityEngine;

public class Player : MonoBehaviour {
		
	void Awake () {
	
		GameHelper.GamePlayer = this;
		
	}
	
	private Vector3 pos;
	public float Grav;
	public float GravAcceleration = 10;
	public float DownSpeed = 10;
	
	public float DirectionSpeed = 100;
	public float BreakSpeed = 2;
	
	public float DirectionMovment;
	public float SlowDownSpeed = 100;
	
	public float MaxGravDown = 500;
	public float MaxGravUp = 400;
	
	public float RotationSpeed = 180;
	
	// Use this for initialization
	void Start () {
		transform.position = GameHelper.LevelStartPos;
		pos = transform.position;
	}
	private float movmentDir;
	private float downValue;
	
	private bool SuckIn;
	private Vector3 blackHolePos;
	
	private float CurrentSuckInRotation =800;
	
	public bool StopRotation;
	
	private float LoseTimer;
	
	public tk2dAnimatedSprite anim;
	
	
	void Update () {
		// Debug keys are read before the freeze check, so they still work while the game is
		// frozen.
		DebugMode();
		
		if(GameHelper.Freeze || GameHelper.StopGame) return;
		
		
		
		// This reads last frame's value, because Collistion clears it and lets items set it again
		// later in this frame.
		if(BlackHoleEffecting){
			LoseTimer =3;
		}
		
		if(SuckIn){
			
			SuckInUpdate();
			
		}else{
		
			if(!GameHelper.InGame && LoseTimer>0){
				LoseTimer -=Time.deltaTime;
				if(LoseTimer<=0){
					GameHelper.MS.RestartIn(1.5f);
					
					GameHelper.CamStuck = true;
				}
			}
			
			// InGame is cleared before the item checks, so the lose countdown runs next frame
			// unless something sets it back in between.
			GameHelper.InGame = false;
			
			if(GameHelper.OkMove){
				InputUpdate();
			}
			
			Movment();
			Collistion();
		}
	
	}
	
	/// <summary>
	/// Upward pushes cancel any downward speed first, e.g. Grav 120 with Value 450 becomes -450,
	/// moving up.
	/// </summary>
	public void AddForce(float Value){
	
		if(Grav>0) Grav = 0;
	
		Grav -= Value;
		
		LoseTimer =3;
		
	}
	
	public void SuckInToBlackHole(Vector3 Hole){
		blackHolePos = Hole;
		
		// Matching z keeps the spiral in the player's plane.
		blackHolePos.z = transform.position.z;
		
		SuckIn = true;
		StopRotation = true;
		
	}
	
	private void SuckInUpdate(){
		
		// Scale shrinks 1 per second while the spin speeds up by 3500 per second. Restart is
		// requested once scale drops below zero, after which this block no longer runs.
		if(transform.localScale.x>0){
			CurrentSuckInRotation +=Time.deltaTime *3500;
			
			transform.RotateAround(blackHolePos,Vector3.forward,CurrentSuckInRotation *Time.deltaTime);
			transform.localScale -= Vector3.one*Time.deltaTime;
			
			transform.position = Vector3.Slerp(transform.position,blackHolePos,Time.deltaTime*10);
			
			if(transform.localScale.x<0){
				GameHelper.MS.RestartIn(0.5f);
			}
		}
		
		
	}
	
	private void InputUpdate(){
		
		
		// Input within ±0.2 counts as none. Pushing against the current direction changes speed
		// BreakSpeed times faster.
		if(movmentDir<0 && movmentDir<-0.2){
			if(DirectionMovment<0){
				DirectionMovment -= DirectionSpeed * Time.deltaTime;
			}else{
				DirectionMovment -= DirectionSpeed * Time.deltaTime * BreakSpeed;
			}
		}else if(movmentDir >0 && movmentDir>0.2){
			if(DirectionMovment>0){
				DirectionMovment += DirectionSpeed * Time.deltaTime;
			}else{
				DirectionMovment += DirectionSpeed * Time.deltaTime * BreakSpeed;
			}
		}else{
			// Without input, speed decays toward zero until within ±10, then snaps to 0 unless a
			// black hole is pulling.
			if(DirectionMovment>10){
				DirectionMovment -= SlowDownSpeed * Time.deltaTime;
				
			}else if(DirectionMovment<-10){
				DirectionMovment += SlowDownSpeed * Time.deltaTime;
			}else if(!BlackHoleEffecting){
				DirectionMovment = 0;
			}
		}
		
		if(downValue>0){
			Grav += DownSpeed * downValue* Time.deltaTime;
		}
		
		Temp1 = DirectionMovment;
		
	}
	
	public float Temp1,Temp2,Temp3,Temp4;
	
	
	
	
	
	private void Movment(){
		
		// Clamping happens before acceleration is added, so Grav can pass MaxGravDown by one
		// frame's increment.
		if(Grav >MaxGravDown){
			Grav = MaxGravDown;
				
		}
		
		if(Grav <- MaxGravUp){
			Grav = -MaxGravUp;
		}
		
		Grav +=  Time.deltaTime * GravAcceleration;
		
		
		pos.y -= Grav * Time.deltaTime;
		
		
		pos.x += DirectionMovment * Time.deltaTime;
		
		
		transform.position = pos;
		
		
	}
	
	public float MovmentDir {
		get {
			return movmentDir;
		}
		set {
			movmentDir = value;
		}
	}
	
	public float DownValue {
		get {
			return downValue;
		}
		set {
			downValue = value;
		}
	}
	
	private int i;
	public bool BlackHoleEffecting;
	
	private void Collistion(){
		BlackHoleEffecting = false;
		
		for(  i=0; i < GameHelper.Items.Count; i++){
			
			GameHelper.Items[i].CheckDis(this);
			
			
			
		}
		
		
	}
	
	public void Restart () {
		// A fresh start gets 6 seconds before the lose countdown can trigger.
		LoseTimer = 6;
		transform.position = GameHelper.LevelStartPos;
		transform.localScale = Vector3.one;
		pos = GameHelper.LevelStartPos;
		DirectionMovment = 0;
		Grav = 0;
		
		StopRotation = false;
		SuckIn= false;
		CurrentSuckInRotation =800;
		
		anim.color = Color.white;
	}
	
	
	public void SettPos(Vector3 DebugPos) {
		transform.position = DebugPos;
		pos = DebugPos;
	}
	
	
	/// <summary>
	/// Space restarts after 0.2 s, B moves to the debug position, and W pushes up by 450.
	/// </summary>
	private void DebugMode () {
			if(Input.GetKeyDown(KeyCode.Space)){
				GameHelper.MS.RestartIn(0.2f);
				
			}
		
				
			if(Input.GetKeyDown(KeyCode.B)){
				GameHelper.RestartDebugPos();
			}
					
		
			
			
				if(Input.GetKeyDown(KeyCode.W)){
					AddForce(450);
				}
				
	
	}
	
}
