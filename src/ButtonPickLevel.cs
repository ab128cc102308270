/*
 * Drives one level button in the level picker. Start detaches the star, digit and background
 * sprites to GSettings.ChunkHandler, and UpdatePos moves them each frame to this object's position
 * plus the stored offsets. OnEnable reads the saved star count, sets the level number digits and
 * greys out locked levels. A click inside the bounds, while MoveImg is centered and settled,
 * either reports missing stars or starts the fades, and MenyIndex becomes 2 once the fade
 * finishes.
 */
using UnityEngine;
using System.Collections.Generic;

public class ButtonPickLevel : MonoBehaviour {
	
	public int Level;
	private int Score;
	
	public tk2dSprite ImgStar1,ImgStar2,ImgStar3;
	private Vector2 ImgSize;
	public Vector3 ChangeImgSize;
	public tk2dSprite CenterOne;
	public tk2dSprite ImgOne,ImgTwo;
	public tk2dSprite Background;
	
	public tk2dSprite Img;
	
	public bool LevelActive;
	/// <summary>
	/// Offsets are stored by index: 0–2 stars, 3 CenterOne, 4 ImgOne, 5 ImgTwo, 6 Background, 7
	/// Img; UpdatePos depends on this order.
	/// </summary>
	private List<Vector3> Off;
	
	private bool GoToLevel;
	
	
	void Start () {
		
		Off = new List<Vector3>();
		
		Off.Add(ImgStar1.transform.localPosition);
		Off.Add(ImgStar2.transform.localPosition);
		Off.Add(ImgStar3.transform.localPosition);
		
		Off.Add(CenterOne.transform.localPosition);
		Off.Add(ImgOne.transform.localPosition);
		Off.Add(ImgTwo.transform.localPosition);
		
		Off.Add(Background.transform.localPosition);
		
		Off.Add(Vector3.zero);
		
		
		
		// Once reparented, these sprites stop following this transform, which is why UpdatePos
		// repositions them every frame.
		ImgStar1.transform.parent = GSettings.ChunkHandler.transform;
		ImgStar2.transform.parent = GSettings.ChunkHandler.transform;
		ImgStar3.transform.parent = GSettings.ChunkHandler.transform;
		
		CenterOne.transform.parent = GSettings.ChunkHandler.transform;
		
		ImgOne.transform.parent = GSettings.ChunkHandler.transform;
		ImgTwo.transform.parent = GSettings.ChunkHandler.transform;
		
		Background.transform.parent = GSettings.ChunkHandler.transform;
		
		
		
		// Img copies this object's sprite id and scale from a PlanetSprite clone before the own
		// sprite is destroyed below.
		Img = ((GameObject)Instantiate(GSettings.PlanetSprite.gameObject,transform.position,Quaternion.identity)).GetComponent<tk2dSprite>();
		Img.spriteId = GetComponent<tk2dSprite>().spriteId;
		Img.scale = GetComponent<tk2dSprite>().scale;
		
		
		Destroy(GetComponent<tk2dSprite>());
		
		
	}
	void OnEnable () {
		
		// Start destroys this object's sprite, so from then on Img stands in for it here and below.
		ImgSize = (Img ? Img : GetComponent<tk2dSprite>()).GetBounds().extents - ChangeImgSize;
		
		ImgStar1.gameObject.active = false;
		ImgStar2.gameObject.active = false;
		ImgStar3.gameObject.active = false;
		
		// The saved value is the star count for this level, e.g. 2 lights the first two stars.
		Score = PlayerPrefs.GetInt("LevelS" + Level,0);
		if(Score>0){
			ImgStar1.gameObject.active = true;
		}
		
		if(Score>1){
			ImgStar2.gameObject.active = true;
		}
		
		if(Score>2){
			ImgStar3.gameObject.active = true;
		}
		
		// The label shows Level+1, so Level 8 shows "9" on CenterOne, and Level 9 shows "10" split
		// over ImgOne and ImgTwo.
		SettNr(Level + 1);
		if (Level < 9) {
			CenterOne.spriteId = One;
			ImgOne.gameObject.active = false;
			ImgTwo.gameObject.active = false;
		} else {
			CenterOne.gameObject.active = false;
			ImgOne.spriteId = One;
			ImgTwo.spriteId = Two;
		}
		
		// A level is locked while the total star count is below its index; sprite 1 marks it
		// locked.
		if(GSettings.TotalPoints< Level){
			LevelActive = false;
			(Img ? Img : GetComponent<tk2dSprite>()).spriteId = 1;
		}
		
	}
	
	void Update () {
		
		
		
		
		UpdatePos();
		
		
		// GoToLevel is only set by a click below, and the menu switch waits for the fade to
		// finish.
		if(GoToLevel && GSettings.FeadS.Done){
			GoToLevel = false;
			GSettings.MenyIndex = 2;
		}
				
		
		
		if (Input.GetMouseButtonDown(0) && GetComponent<MoveImg>().Center && GetComponent<MoveImg>().Done&& CheckDis()) {
						
				if(GSettings.FeadS.FeadedIn || GSettings.FeadS.Done){
					
					if(GSettings.TotalPoints<Level){
						// The shortfall is passed on, e.g. Level 5 with 3 total points asks for 2
						// more.
						GSettings.needmoreStars.Sett(Level-GSettings.TotalPoints);
					}else{
						GameHelper.GameLevel = Level;
						GSettings.FeadS.StartFeadIn(2);
						GSettings.MH.FeadOut(2);
						GoToLevel = true;
					}
					
					
				}
			
			
			
		
		}
		
		
		
	}
	private void UpdatePos(){
		
		ImgStar1.transform.position = transform.position + Off[0];
		ImgStar2.transform.position = transform.position + Off[1];
		ImgStar3.transform.position = transform.position + Off[2];
		CenterOne.transform.position = transform.position + Off[3];
		ImgOne.transform.position = transform.position + Off[4];
		ImgTwo.transform.position = transform.position + Off[5];
		Background.transform.position = transform.position + Off[6];
		Img.transform.position = transform.position + Off[7];
		
		
	}
	/// <summary>
	/// Succeeds only when KHelp.CheckRange accepts both axes, each using the stored half extent
	/// times localScale and GSettings.MouseScale.
	/// </summary>
	private bool CheckDis(){
		
		if (!KHelp.CheckRange(transform.position.x,Input.mousePosition.x,ImgSize.x *  transform.localScale.x,GSettings.MouseScale.x)) {
			return false;
		}
		if (!KHelp.CheckRange(transform.position.y,Input.mousePosition.y,ImgSize.y*  transform.localScale.y,GSettings.MouseScale.y)) {
			return false;
		} 
		return true;
	}
	string temp;
	
	private int One,Two;
	/// <summary>
	/// Turns the number into text and maps each digit through MoveCamera.Nr to a sprite id, e.g. 12
	/// gives Nr[1] and Nr[2]; values of zero or below leave One and Two unchanged.
	/// </summary>
	private void SettNr(float time){
		temp = time.ToString();
		if(time>0){
			if(time<10){
				One = Camera.mainCamera.GetComponent<MoveCamera>().Nr[int.Parse(temp[0].ToString())];
				
			}else{
				
				One = Camera.mainCamera.GetComponent<MoveCamera>().Nr[int.Parse(temp[0].ToString())];
				Two = Camera.mainCamera.GetComponent<MoveCamera>().Nr[int.Parse(temp[1].ToString())];
			}
		}
	}
	
	
}
