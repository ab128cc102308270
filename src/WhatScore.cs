/*
 * Shows GSettings.TotalPoints with digit sprites: one centered sprite below 10, two below 100,
 * three otherwise. Start hides every digit group first, so only the matching group shows, and
 * OnEnable runs Start again.
 */
using UnityEngine;

public class WhatScore : MonoBehaviour {
	public tk2dSprite CenterOne;
	public tk2dSprite ImgOne,ImgTwo;
	
	public tk2dSprite Ett,Tva,Tre;
	
	private string temp;
	private int One,Two,Three;
	
	// Use this for initialization
	void Start () {
		Ett.gameObject.active = false;
		Tva.gameObject.active = false;
		Tre.gameObject.active = false;
		ImgOne.gameObject.active = false;
		ImgTwo.gameObject.active = false;
		CenterOne.gameObject.active = false;
		
		SettNr(GSettings.TotalPoints);
		
		if(GSettings.TotalPoints<10){
			CenterOne.spriteId = One;
			CenterOne.gameObject.active = true;
		}else if(GSettings.TotalPoints<100){
			ImgOne.spriteId = One;
			ImgTwo.spriteId = Two;
			ImgOne.gameObject.active = true;
			ImgTwo.gameObject.active = true;
		}else{
			Ett.spriteId= One;
			Tva.spriteId = Two;
			Tre.spriteId = Three;
			Ett.gameObject.active = true;
			Tva.gameObject.active = true;
			Tre.gameObject.active = true;
		}
		
		
	}
	
	void OnEnable () {
	
		Start();
	
	}
	
	
	/// <summary>
	/// Maps each digit of the number's text through MoveCamera.Nr, e.g. 57 gives Nr[5] and Nr[7],
	/// and 123 gives Nr[1], Nr[2] and Nr[3].
	/// </summary>
	private void SettNr(float time){
			temp = time.ToString();
			
			if(time>=0){
				if(time<10){
					One = Camera.mainCamera.GetComponent<MoveCamera>().Nr[int.Parse(temp[0].ToString())];
				}else if(time<100){
					One = Camera.mainCamera.GetComponent<MoveCamera>().Nr[int.Parse(temp[0].ToString())];
					Two = Camera.mainCamera.GetComponent<MoveCamera>().Nr[int.Parse(temp[1].ToString())];
				}else{
					One = Camera.mainCamera.GetComponent<MoveCamera>().Nr[int.Parse(temp[0].ToString())];
					Two = Camera.mainCamera.GetComponent<MoveCamera>().Nr[int.Parse(temp[1].ToString())];
					Three = Camera.mainCamera.GetComponent<MoveCamera>().Nr[int.Parse(temp[2].ToString())];
				}
			}
			
	}
	
}
