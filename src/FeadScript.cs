/*
 * Fades a white sprite over the scene by changing its alpha, and stores itself in GSettings.FeadS
 * so menus and loaders can drive it. StartFeadOut and StartFeadIn reset the flags and set a speed.
 * Update then steps alpha each frame until it reaches 0 or 1, sets Done and raises the quarter
 * flags on the way. FeadByLoading makes Update follow an AsyncOperation instead, and only a later
 * StartFeadOut or StartFeadIn leaves that mode.
 */
using UnityEngine;

public class FeadScript : MonoBehaviour {
	
	
	tk2dSprite TKSprite;
	Color C;
	public bool Done;
	
	/// <summary>
	/// These flags count progress, not alpha. On a fade-out Done75 is set once alpha is at 0.25 or
	/// below, and on a fade-in once it is at 0.75 or above.
	/// </summary>
	public bool Done75;
	public bool Done50;
	public bool Done25;
	
	public bool FeadedIn;
	
	public float FeadInSpeed = 1f;
	public float FeadOutSpeed = 1f;
	
	public float StartFeed = 1f;
	
	float CurrentSpeedIn;
	float CurrentSpeedOut;
	
	float tempDelta;
	
	
	AsyncOperation asyncOperation;
	
	bool RunAscyn;
	
	float temp;
	
	int STage;
	
	// Use this for initialization
	void Awake () {
		
		STage = 1;
		
		GSettings.FeadS = this;
		
		TKSprite = GetComponent<tk2dSprite>();
		
		TKSprite.scale = Vector3.one*50000;
		
		C = Color.white;
		
		
		
		
		C.a = StartFeed;
		if(!FeadedIn){
			C.a = 0f;
		}
		
		CurrentSpeedOut = FeadOutSpeed;
		CurrentSpeedIn = FeadInSpeed;
		
		STage = 2;
	}
	
	// Update is called once per frame
	void Update () {
		
		
		if(!Done){
			
			if(!RunAscyn){
				
				STage = 4;
				
				
				
				tempDelta = Time.deltaTime;
				
				// Capping the step at 0.02 keeps one slow frame from jumping the fade, so at speed
				// 1 a full fade takes at least 50 frames.
				if(tempDelta > 0.02f){
				tempDelta = 0.02f;
				}
				
				
				
				
				
			if(FeadedIn){
				
				STage = 5;
				
				
			C.a -= tempDelta*CurrentSpeedOut;
				
			TKSprite.color = C;
			
			
				if(C.a <= 0f){
					C.a = 0f;
					FeadedIn = false;
					Done = true;
					STage = 6;
				}
			
			

				if(C.a <= 0.25f){
					Done75 = true;
				}
				
				if(C.a <= 0.5f){
					Done50 = true;
				}
			
				if(C.a <= 0.75f){
					Done25 = true;
				}
				
			}else{
				
				STage = 5;
				
				
			C.a += tempDelta*CurrentSpeedIn;
				TKSprite.color = C;
				
				
				if(C.a >= 1f){
					C.a = 1f;
					FeadedIn = true;
					Done = true;
					STage = 6;
				}
				
				if(C.a >= 0.75f){
					Done75 = true;
				}
				
				if(C.a >= 0.5f){
					Done50 = true;
				}
				
				if(C.a >= 0.25f){
					Done25 = true;
				}
				
			}
			}else{
				
				
				
				// Alpha eases toward progress times 3.5, so progress 0.2 aims at 0.7. Done is
				// never set in this mode.
				C.a = Mathf.Lerp(C.a,asyncOperation.progress*3.5f,Time.deltaTime*5.5f);
				
				
				
				
				TKSprite.color = C;
				
			}
			
			
			
			
		
		
		
		}
		
	}
	
	public void StartFeadOut(float T){
		
		FeadedIn = true;
		Done = false;
		
		Done75 = false;
		Done50 = false;
		Done25 = false;
		
		RunAscyn = false;

		C = Color.white;
		
		
		C.a = StartFeed;
		
		
		CurrentSpeedOut = T;
		
	}
	
	public void StartFeadIn(float T){
		FeadedIn = false;
		Done = false;
		
		Done75 = false;
		Done50 = false;
		Done25 = false;
		
		RunAscyn = false;
		
		C = Color.white;
		C.a = 0;
		
		CurrentSpeedIn = T;
		
		
	}
	
	public void FeadByLoading(AsyncOperation Async){
		asyncOperation = Async;
		
		Done = false;
		RunAscyn = true;
		
		
	}
	
}
