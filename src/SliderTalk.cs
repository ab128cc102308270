/*
 * Shows a random speech bubble once the object's x has stayed unchanged for HowOften seconds, and
 * repeats while it stays still. Any change in x restarts the wait.
 */
using UnityEngine;
using System.Collections.Generic;

public class SliderTalk : MonoBehaviour {
	
	public float LastXpos;
	
	public float HowOften = 5f;
	float Timer;
	public tk2dSprite sprite;
	
	public List<int> bubblor;
	
	Color C;
	
	// Use this for initialization
	void Start () {
	C = Color.white;
	LastXpos = transform.position.x;
	C.a = 0;
	sprite.color = C;
	Timer = HowOften;
	
	}
	
	// Update is called once per frame
	void Update () {
	
		if(LastXpos != transform.position.x){
		
		
			LastXpos = transform.position.x;
			Timer = HowOften;

		}
		
		if(Timer > 0){
		Timer -= Time.deltaTime;
			if(Timer <= 0){
				Show ();
			}
		}
		
		if(C.a > 0f){
			C.a -= Time.deltaTime*2;
			sprite.color = C;
		}
	}
	
	void Show(){
		// Alpha 3 falling at 2 per second reaches 0 after 1.5 s.
		C.a = 3;
		sprite.color = C;
		sprite.spriteId = bubblor[UnityEngine.Random.Range(0,bubblor.Count)];
		Timer = HowOften;
	}
}
