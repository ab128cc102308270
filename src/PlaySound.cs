/*
 * Registers itself as GSettings.playSound in Awake. PlayEffect maps a Type code to a clip and
 * plays it on the next AudioSource in a round-robin pool. Update fades the black-hole loop in
 * while BlackHoleEffecting is set and out otherwise. It clears the flag every frame, so callers
 * must set it each frame to keep the loop audible.
 */
using UnityEngine;
using System.Collections.Generic;

public class PlaySound : MonoBehaviour {
	
	public List<AudioClip> WhiteStar,RedStar,Bounse,WinSound;
	public AudioClip BlackHoleDead;
	
	public List<AudioSource> ASource;
	public AudioSource BlackHoleEffect;
	
	public AudioClip StartSound,StartSound2;
	
	void Awake () {
	
		GSettings.playSound = this;
		
		Counter =0;
	}
	
	void Start () {
		
		
	}
	
	public bool BlackHoleEffecting;
	
	void Update () {
		
		if(BlackHoleEffecting){
			
			if(BlackHoleEffect.volume<1)
			BlackHoleEffect.volume += Time.deltaTime;
			
			
			if(!BlackHoleEffect.isPlaying)
		BlackHoleEffect.Play();
		
		}else{
			if(BlackHoleEffect.volume>0)
			BlackHoleEffect.volume -= Time.deltaTime;
		}

		BlackHoleEffecting = false;
		
		
	}
	
	public void PlayEffect(int Type) {
		
		
		
		// Volume is reset because Type 0 lowers it to 0.8 and sources are reused.
		ASource[Counter].volume = 1;
		
		if(Type ==0){
			ASource[Counter].clip = WhiteStar[Random.Range(0,WhiteStar.Count)];
			ASource[Counter].volume = 0.8f;
		}
		
		if(Type ==1){
			ASource[Counter].clip =Bounse[0];
		}
		
		if(Type ==2){
			ASource[Counter].clip =Bounse[1];
		}
		
		
		if(Type ==3){
			ASource[Counter].clip = RedStar[Random.Range(0,RedStar.Count)];
		}
		
		if(Type ==4){
				ASource[Counter].clip = StartSound;
		}
	if(Type ==10){
				ASource[Counter].clip = StartSound2;
		}
		
		if(Type ==5){
			ASource[Counter].clip = WinSound[0];
		}
		if(Type ==6){
			ASource[Counter].clip = WinSound[1];
		}
		if(Type ==7){
			ASource[Counter].clip = WinSound[2];
		}
		if(Type ==8){
			ASource[Counter].clip = WinSound[3];
		}
		if(Type ==9){
			ASource[Counter].clip = BlackHoleDead;
		}
		
		// A Type matching no case replays whatever clip this source last held.
		ASource[Counter].Play();
		Counter++;
		if(Counter>=ASource.Count) Counter = 0;
		
	}
	
	
	
	private int Counter;
	
}
