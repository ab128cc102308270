using UnityEngine;
using System.Collections.Generic;

public class LevelDoneTimes : MonoBehaviour {
	
	public List<tk2dSprite> Stars;
	public List<tk2dSprite> tiden;
	public List<tk2dSprite> SilverTid;
	public List<tk2dSprite> GuldTid;
	
	public WhatLevel WL;
	
	int one;
	int two;
	int three;
	
	public List<int> Nr;
	
	public GameObject NewBest;
	
	Vector3 StartPos;
	
	public bool Showing;
	
	
	void Awake(){
		StartPos = transform.localPosition;
		
	// The panel is parked far off-screen instead of disabled, and Sett restores the saved local
	// position.
	transform.position = -Vector3.one *10000;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void Hide(){
		transform.position = -Vector3.one *10000;
		Showing = false;
	}
	public void Sett(int Score, float Time, float Silver, float Gold, bool Besttime){
		
		WL.Run();
		
		Showing = true;
		transform.localPosition = StartPos;
		
		Stars[0].gameObject.active = true;
		Stars[1].gameObject.active = false;
		Stars[2].gameObject.active = false;
		
		// The first star is always shown. A score of 2 shows two stars, and 3 or more shows three.
		if(Score >1){
			Stars[1].gameObject.active = true;
		}
		
		if(Score > 2){
			Stars[2].gameObject.active = true;
		}





// A score of 0 shows the time as zero.
if(Score > 0){
		SettNr(Time);
}else{
	SettNr(0);
}
		tiden[0].spriteId = one;
		tiden[1].spriteId = two;
		tiden[2].spriteId = three;
		
		
		SettNr(Silver);

		
		
		SilverTid[0].spriteId = one;
		SilverTid[1].spriteId = two;
		SilverTid[2].spriteId = three;
		
		
		SettNr(Gold);
		
		GuldTid[0].spriteId = one;
		GuldTid[1].spriteId = two;
		GuldTid[2].spriteId = three;
		
		if(NewBest){
		if(Besttime){
		NewBest.active = true;
		}else{
		NewBest.active = false;		
		}
		}
		
		
	}
	string temp;
	
	/// <summary>
	/// Nr maps a digit to a sprite id and needs 10 entries. Digits are read from the text: "7.5"
	/// gives 0,7,5 and "12.3" gives 1,2,3. A whole "7" gives 0,7,0, and a negative time keeps the
	/// previous digits. A time of 100 or more shows 99.9.
	/// </summary>
	void SettNr(float time){
		
		if(time >= 100){
			time = 99.9f;
		}
		temp = time.ToString();
		

		if(time >= 0){
		if(time < 10){
			
			one = Nr[0];
			two = Nr[int.Parse(temp[0].ToString())];
			
			if(temp.Length <= 2){
			three = Nr[0];

			}else{
			three = Nr[int.Parse(temp[2].ToString())];
			}
		}else{
			
			one = Nr[int.Parse(temp[0].ToString())];
			two = Nr[int.Parse(temp[1].ToString())];
			
			if(temp.Length <= 3){
			three = Nr[0];

			}else{
			three = Nr[int.Parse(temp[3].ToString())];
			}
		}	
		}
	}
}
