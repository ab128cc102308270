using UnityEngine;
using System.Collections.Generic;
/// <summary>
/// Nr maps a digit to a sprite id and needs 10 entries.
/// </summary>
public class Timer : MonoBehaviour {
	
	public tk2dSprite img1;
	
	public tk2dSprite img2;
	public tk2dSprite img3;
	
	public tk2dSprite StartLeft1;
	public tk2dSprite StartLeft2;
	
	public tk2dSprite StartLeftCenter;
	
	
	
	public List<int> Nr;

	
	int one;
	int two;
	int tree;
	
	// Use this for initialization
	void Awake () {
		
		GameHelper.TimerHolder = this;
	}
	void Start () {
		
		this.Restart();
	}
	
	// Update is called once per frame
	void Update () {
	
		
		StarLeftUpdate();
		
		TimerUpdate();
	}
	
	
	string temp;
	int tempint;
	
	void StarLeftUpdate(){
		
		
		// This is the number of stars still needed. Below 10 it shows one centred digit, and
		// otherwise two digits, so the value is expected to be 0 to 99.
		tempint = GameHelper.LevelPoints-GameHelper.CurrentPoint;
		
		
		temp = tempint.ToString();
		
	if(tempint < 10){
			
			StartLeft1.gameObject.active = false;
			StartLeft2.gameObject.active = false;
			StartLeftCenter.gameObject.active = true;
			
			if(temp.Length >0){
			StartLeftCenter.spriteId = Nr[int.Parse(temp[0].ToString())];
			}
			
		
		}else{
			StartLeft1.gameObject.active = true;
			StartLeft2.gameObject.active = true;
			StartLeftCenter.gameObject.active = false;
			
			StartLeft1.spriteId = Nr[int.Parse(temp[0].ToString())];
			StartLeft2.spriteId = Nr[int.Parse(temp[1].ToString())];
		
		}	
		

	}
	
	/// <summary>
	/// The timer text must contain a decimal digit. "4.5" shows 0,4,5 and "12.3" shows 1,2,3. A
	/// timer at or below 0 keeps the previous digits, and one of 100 or more shows 99.9.
	/// </summary>
	void TimerUpdate(){
		
		temp = GameHelper.MS.Timer.ToString();
		if(GameHelper.MS.Timer >= 100){
			temp = (99.9f).ToString();
		}

		
		if(GameHelper.MS.Timer > 0){
	if(GameHelper.MS.Timer < 10){
			
			one = Nr[0];
			two = Nr[int.Parse(temp[0].ToString())];
			tree = Nr[int.Parse(temp[2].ToString())];
		
		}else{
			
			one = Nr[int.Parse(temp[0].ToString())];
			two = Nr[int.Parse(temp[1].ToString())];
			tree = Nr[int.Parse(temp[3].ToString())];
		}	
		}

		
		img1.spriteId = one;
		img2.spriteId = two;
		img3.spriteId = tree;
	}
	
	/// <summary>
	/// All three digits are set to zero. The sprites update on the next TimerUpdate.
	/// </summary>
	public void Restart(){
			
			one = Nr[0];
			two = Nr[0];
			tree = Nr[0];
	
	}
	
}
