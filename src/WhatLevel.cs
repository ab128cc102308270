using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Shows the current level number, GameLevel + 1, with one centred digit below 10 and two from 10.
/// </summary>
public class WhatLevel : MonoBehaviour {
	
	public tk2dSprite CenterOne;
	public tk2dSprite ImgOne,ImgTwo;
	
	public List<int> Nr;
	
	public void Run(){
		
		string temp = (GameHelper.GameLevel + 1).ToString();
		
		CenterOne.gameObject.active = temp.Length < 2;
		ImgOne.gameObject.active = temp.Length > 1;
		ImgTwo.gameObject.active = temp.Length > 1;
		
		if(temp.Length < 2){
			CenterOne.spriteId = Nr[int.Parse(temp[0].ToString())];
		}else{
			ImgOne.spriteId = Nr[int.Parse(temp[0].ToString())];
			ImgTwo.spriteId = Nr[int.Parse(temp[1].ToString())];
		}
	}
}
