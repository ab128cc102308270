/*
 * Drives a planet button whose visibility comes from ButtonPickaLevel. Start picks the planet
 * look, lights stars from the saved score and sets the digits of LevelNr+1. OnEnable runs Start
 * again on each enable. A click inside the bounds while Okej is set either reports missing stars
 * or starts the fades, and MenyIndex becomes 2 once the fade finishes.
 */
using UnityEngine;

public class PlanetButtonScore : MonoBehaviour {
	
	public int LevelNr;
	public Vector2 ImgSize;
	public GameObject StarOne,StarTwo,StarThree;
	private int Score;
	private bool GoToLevel;
	
	
	public tk2dSprite sprite1,sprite2,Planet;
	
	// Use this for initialization
	void Start () {
		// Seeding with LevelNr makes the choice between sprite 0 and 3 the same for a given level
		// on every run.
		Random.seed = LevelNr;
		if(Random.Range(0,2)==0){
			Planet.spriteId = 0;
		}else{
			Planet.spriteId = 3;
		}
		
		// A locked level shows sprite 1, whatever was picked above.
		if(LevelNr> GSettings.TotalPoints){
			Planet.spriteId =1;
		}
		
		
		
		Score = PlayerPrefs.GetInt("LevelS" + LevelNr,0);
		
		StarOne.active = false;
		StarTwo.active = false;
		StarThree.active = false;
		
		GoToLevel = false;
		
		if(Score>0){
			StarOne.active = true;
		}
		
		if(Score>1){
			StarTwo.active = true;
		}
		
		if(Score>2){
			StarThree.active = true;
		}
		
		string temp = (LevelNr +1).ToString();
		
		if(sprite1){
			sprite1.spriteId = Camera.mainCamera.GetComponent<MoveCamera>().Nr[int.Parse(temp[0].ToString())];
		}
		
		if(sprite2){
			// The second digit exists only when LevelNr+1 has two digits, e.g. LevelNr 11 gives
			// "12".
			sprite2.spriteId = Camera.mainCamera.GetComponent<MoveCamera>().Nr[int.Parse(temp[1].ToString())];
		}
		
		
	}
	
	void OnEnable () {
		Start();
	}
	
	// Update is called once per frame
	void Update () {
		
		if(GoToLevel && GSettings.FeadS.Done){
			GoToLevel = false;
			GSettings.MenyIndex = 2;
			
		}
		
		
		if (Input.GetMouseButtonDown(0) && GetComponent<ButtonPickaLevel>().Okej&& CheckDis()) {
						
				if(GSettings.FeadS.FeadedIn || GSettings.FeadS.Done){
					
					if(GSettings.TotalPoints<LevelNr){
					
						// Reports the shortfall, e.g. LevelNr 7 with 4 points asks for 3 more.
						GSettings.needmoreStars.Sett(LevelNr-GSettings.TotalPoints);
						
					}else{
						
					
						GameHelper.GameLevel = LevelNr;
						
						GSettings.FeadS.StartFeadIn(2);
						
						GSettings.MH.FeadOut(2);
						GoToLevel = true;
					}
					
				}
			
			
			
		
		}
		
		
	}
	
	private bool CheckDis(){
		
		if (!KHelp.CheckRange(transform.position.x,Input.mousePosition.x,ImgSize.x *  transform.localScale.x,GSettings.MouseScale.x)) {
			return false;
		}
		if (!KHelp.CheckRange(transform.position.y,Input.mousePosition.y,ImgSize.y*  transform.localScale.y,GSettings.MouseScale.y)) {
			return false;
		} 
		return true;
	}
	
	
}
