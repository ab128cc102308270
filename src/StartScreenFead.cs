/*
 * Plays a startup splash as a state machine in Update. It fades spriteOne in, plays the animation,
 * fades spriteOne out, fades spriteTwo in and out, then shows the loading bar and loads scene 1.
 */
using UnityEngine;

public class StartScreenFead : MonoBehaviour {
	
	public tk2dSprite spriteOne;
	public tk2dSprite spriteTwo;
	
	public tk2dAnimatedSprite Animation;
	
	public Color TempC;
	
	int State;
	
	// Use this for initialization
	
	void Awake(){
	
	Screen.sleepTimeout = SleepTimeout.NeverSleep;
	
	}
	void Start () {
		
		TempC = Color.white;
		TempC.a = 0;
		
		spriteTwo.color = TempC;
		
		spriteOne.color = TempC;
		
		LoadingBar.color = TempC;
		
		
		
		State = 0;
		
	}
	
	public tk2dSprite LoadingBar;
	
	// Update is called once per frame
	void Update () {
	 
	 
	 if(State == 0){
	 TempC.a += Time.deltaTime;
		
		
	 // Alpha rises by 1 per second, so this waits about 2 s.
	 if(TempC.a > 2){ //Time To Fead
	 
			State = 1;
			
		}
	
		spriteOne.color = TempC;
	 
	 }else if(State == 1){
	 
		Animation.color = TempC;
		
		
		Animation.Play(0);
		State = 2;
		
	 }else if(State == 2){
	 
	 if(!Animation.Playing){
		TempC.a = 0;
		Animation.color = TempC;
		State = 3;
		// Restarting at 1 makes the fade-out at 0.8 per second take 1.25 s.
		TempC.a = 1;
	}
	 
	 }else if(State == 3){//Fead out of Animation
	 
		TempC.a -= Time.deltaTime*0.8f;
		
		if(TempC.a < 0){
			State = 4;
		}
	
		spriteOne.color = TempC;
	 
	 }else if(State == 4){
	 
	 	TempC.a += Time.deltaTime;
		
		
		if(TempC.a > 2){ //Time To Fead
	 
			State = 5;
			
		}
	
		spriteTwo.color = TempC;
	 
	 
	 }else if(State == 5){
	
		TempC.a -= Time.deltaTime;
		spriteTwo.color = TempC;
		
		if(TempC.a < 0){ //Time To Fead
	 
			
			TempC.a = 1f;
			
			LoadingBar.color = TempC;
			
			Application.LoadLevel(1);
			
			
		}

	 
	 }
	 
	 
	}
}
