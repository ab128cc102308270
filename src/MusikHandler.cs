using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Plays one music clip and fades its volume in or out at a speed in volume per second.
/// </summary>
public class MusikHandler : MonoBehaviour {
	
	public List<AudioClip> Musik;
	public AudioSource Source;
	
	float Speed;
	bool FeadingIn;
	
	void Awake () {
		GSettings.MH = this;
	}
	
	public void FeadIn(int nr, float speed){
		
		if(Source.clip != Musik[nr] || !Source.isPlaying){
			Source.clip = Musik[nr];
			Source.Play();
		}
		FeadingIn = true;
		Speed = speed;
	}
	
	public void FeadOut(float speed){
		FeadingIn = false;
		Speed = speed;
	}
	
	void Update () {
		
		if(FeadingIn){
			Source.volume = Mathf.Clamp(Source.volume + Time.deltaTime*Speed, 0, 1);
		}else{
			Source.volume = Mathf.Clamp(Source.volume - Time.deltaTime*Speed, 0, 1);
		}
	}
}
