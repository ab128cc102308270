/*
 * Flashes how many stars are still needed. Sett picks one centred digit or a pair of digits and
 * starts a pulse, and Update raises then lowers alpha and copies it to the three digit sprites. A
 * call made while a pulse runs is ignored.
 */
using UnityEngine;

public class NeedMoreStars : MonoBehaviour {
	
	tk2dSprite imgsprite;
	Color c;
	
	public tk2dSprite CenterOne;
	public tk2dSprite ImgOne;
	public tk2dSprite ImgTwo;


	bool Showing;
	bool FeadingOut;
	// Use this for initialization
	void Start () {
	
		imgsprite = GetComponent<tk2dSprite>();
		c = Color.white;
		c.a = 0;
		imgsprite.color = c;
		CenterOne.color = imgsprite.color;
		ImgOne.color = imgsprite.color;
		ImgTwo.color = imgsprite.color;
		
		GSettings.needmoreStars = this;
	}
	
	// Update is called once per frame
	void Update () {
	
		if(Showing){	
			
			if(!FeadingOut){
			c.a += Time.deltaTime*8;
			imgsprite.color = c;
				// Alpha climbs to 5 at 8 per second, about 0.6 s, then falls at 5 per second, so
				// one pulse lasts about 1.6 s.
				if(c.a > 5){
				FeadingOut = true;
				}
			}else{
			c.a -= Time.deltaTime*5;
			imgsprite.color = c;
				if(c.a < 0){
				FeadingOut = false;
				Showing = false;
				}
			}
			
			CenterOne.color = imgsprite.color;
			ImgOne.color = imgsprite.color;
			ImgTwo.color = imgsprite.color;
		}
		
		
	}
	
	public void Sett(int need){
		
		if(Showing){
			return;
		}
		
		Showing = true;
		SettNr(need);
		ImgOne.gameObject.GetComponent<MeshRenderer>().enabled = true;
		ImgTwo.gameObject.GetComponent<MeshRenderer>().enabled = true;
		CenterOne.gameObject.GetComponent<MeshRenderer>().enabled = true;
					
					// Up to 9 shows only the centred sprite, and from 10 only the left and right
					// pair.
					if(need <= 9){
					CenterOne.spriteId = one;
					ImgOne.gameObject.GetComponent<MeshRenderer>().enabled = false;
					ImgTwo.gameObject.GetComponent<MeshRenderer>().enabled = false;
					}else{
					CenterOne.gameObject.GetComponent<MeshRenderer>().enabled = false;
					
					
					ImgOne.spriteId = one;
					ImgTwo.spriteId = two;
					
					
					}
	}
		
	string temp;
	int one;
	int two;
		
		void SettNr(int time){
		
		if(time >= 0){
		if(time < 10){
			
			// Digit sprite ids come from the main camera's MoveCamera.Nr, so 23 gives Nr[2] and
			// Nr[3].
			one = Camera.mainCamera.GetComponent<MoveCamera>().Nr[time];
			
			
		}else{
			
			temp = time.ToString();
			one = Camera.mainCamera.GetComponent<MoveCamera>().Nr[int.Parse(temp[0].ToString())];
			two = Camera.mainCamera.GetComponent<MoveCamera>().Nr[int.Parse(temp[1].ToString())];
			
		}	
		}
	}
}
