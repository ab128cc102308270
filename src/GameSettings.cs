/*
 * Copies inspector settings into GSettings in Awake, then derives the mouse start offset in Start
 * from the camera anchor. It also totals saved level scores from PlayerPrefs, and StartMeny calls
 * that again when the menu index changes.
 */
using UnityEngine;
using System.Collections.Generic;

//This scrip just hold information and set this to a Static Calass

public class GameSettings : MonoBehaviour {
	
	public List< LevelInfo > LevelInfo;	
	
	public int  TotalPoints;
	
	public Vector2 Size;

	public bool InsertNow;
	public int InsertNr;
	
	public tk2dSprite PlanetSprite;
	
	
	public GameObject ChunkHandler;
	
	
	public tk2dCameraAnchor anchor;
	
	
	void Awake(){
		 
		 AndroidAppCheck();
		 
		GSettings.GS = this;
		
		GSettings.ChunkHandler = ChunkHandler;
		GSettings.PlanetSprite = PlanetSprite;
		GSettings.Screen = Size;
		GSettings.LevelInfo = LevelInfo;
		
		GSettings.MouseScale = new Vector2();
		
		// Design size over actual pixels, so 1024 wide on a 2048-pixel screen gives 0.5.
		GSettings.MouseScale.x = GSettings.Screen.x/Screen.width;
		GSettings.MouseScale.y = GSettings.Screen.y/Screen.height;
		
		SettTotalPoints();
		
	}
	
	public void AndroidAppCheck(){
		
		
		 if (Application.genuineCheckAvailable) {
            if (!Application.genuine) {
                // If we determine that the current application is pirated, 
                // we can perform various actions:
				
				Application.Quit();

               
            }else{
		

			}
		 }else{
			}
		 
	}
	
	
	public void SettTotalPoints(){
		
		TotalPoints = 0;
		// Sums every saved LevelS key below the level count. LastLevel ends as the highest saved
		// index, and it stays as it was if none is saved.
		for(int i =0;i<  LevelInfo.Count;i++){
			if(PlayerPrefs.HasKey("LevelS"+i)){
				TotalPoints+=PlayerPrefs.GetInt("LevelS"+i);
				
				//update LastLevel
				
				GSettings.LastLevel = i;
			}
		}
				
		GSettings.TotalPoints = TotalPoints;
	}
	
	void Start(){
		
		// Half of the design size minus the anchor position, so size (1024,600) with the anchor at
		// (0,600) gives (512,0).
		GSettings.MouseStartPos.x = GSettings.Screen.x - anchor.transform.position.x;
		GSettings.MouseStartPos.y = GSettings.Screen.y - anchor.transform.position.y;
		
		GSettings.MouseStartPos.x *= 0.5f;
		GSettings.MouseStartPos.y *= 0.5f;
		
		
	}
	
	
	void Update(){
		if(InsertNow){

		// The flag is cleared first so the insert happens once per tick. InsertNr must lie between
		// 0 and the list count.
		InsertNow = false;
		LevelInfo.Insert(InsertNr, null);
		
		
		}
	}
}
