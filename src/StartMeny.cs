/*
 * Switches between the start menu, the two level pickers and an instantiated game object according
 * to GSettings.MenyIndex being 0, 1 or anything else. Start applies the index at once and fades
 * the overlay out. Later changes wait in Update until the fade reports Done, then swap panels and
 * fade out again.
 */
using UnityEngine;

public class StartMeny : MonoBehaviour {
	
	//Int Index
	
	public int PrexIndex;
	
 	
	public GameObject Startmeny;
	public GameObject PickLevel;
	public GameObject PickLevel2;

	public GameObject Game;
	public GameObject InGame;

	
	
	// Use this for initialization
	void Awake () {
			
	
	
	}
	void Start () {
		
		
		
		GSettings.MH.FeadIn(0,2);
		
		GSettings.FeadS.StartFeadOut(1f);
		
		
		
		if(GSettings.MenyIndex == 0){
		PickLevel.SetActiveRecursively(false);
		PickLevel2.SetActiveRecursively(false);
		Startmeny.SetActiveRecursively(true);
		if(InGame){
			Destroy(InGame);
		}
		
		}else if(GSettings.MenyIndex == 1){
		PickLevel.SetActiveRecursively(true);
		PickLevel2.SetActiveRecursively(true);
		Startmeny.SetActiveRecursively(false);
		if(InGame){
			Destroy(InGame);
		}
		}else{
		
		PickLevel.SetActiveRecursively(false);
		PickLevel2.SetActiveRecursively(false);
		Startmeny.SetActiveRecursively(false);
		// A new game instance is created each time this branch runs, and the other branches
		// destroy the previous one.
		InGame = (GameObject)Instantiate(Game);
		}
		
		PrexIndex = GSettings.MenyIndex;
	}
	
	// Update is called once per frame
	void Update () {
		
		
		// Escape quits only while index 0 is the one applied.
		if(PrexIndex == 0){
		if(Input.GetKeyDown(KeyCode.Escape)){

			Application.Quit();
		}}
		
		
		
	//Do Check for index
	if(GSettings.MenyIndex != PrexIndex){
	
				// Runs every frame while a change waits, so the totals are current when the new
				// panel appears.
				GSettings.GS.SettTotalPoints();
	
			if(GSettings.FeadS.Done){
				
				
				PrexIndex = GSettings.MenyIndex;
				
				
				if(PrexIndex == 1){
					PickLevel.SetActiveRecursively(true);
					PickLevel2.SetActiveRecursively(true);
					Startmeny.SetActiveRecursively(false);
					
					if(InGame){
					Destroy(InGame);
					}
				}else{
					
					if(PrexIndex == 0){
					PickLevel.SetActiveRecursively(false);
					PickLevel2.SetActiveRecursively(false);
					Startmeny.SetActiveRecursively(true);
					if(InGame){
					Destroy(InGame);
					}
					}else{
						
					PickLevel.SetActiveRecursively(false);
					PickLevel2.SetActiveRecursively(false);
					Startmeny.SetActiveRecursively(false);
					InGame = (GameObject)Instantiate(Game);
					
					}
				}
				
				
				GSettings.FeadS.StartFeadOut(1f);
			}
	}
	
	}
}
