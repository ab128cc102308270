/*
 * Plays clip 1 on playerAnimation after a random delay from BlinkMaxMin, then draws a fresh delay
 * each time it fires.
 */
using UnityEngine;

public class AnimationsHandler : MonoBehaviour {
	
	
	public tk2dAnimatedSprite playerAnimation;
	
	public Vector2 BlinkMaxMin;
	private float timer;
	
	void Start () {
		timer = Random.Range(BlinkMaxMin.x,BlinkMaxMin.y);
	}
	
	void Update () {
		
		if(timer>0){
			timer -= Time.deltaTime;
			
			if(timer<=0){
				timer= Random.Range(BlinkMaxMin.x,BlinkMaxMin.y);
				playerAnimation.Play(1);
			}
		}
		
	}
	
}
