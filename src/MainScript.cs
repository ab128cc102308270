using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Runs a level on the game camera: loads the picked level's items, counts its time and scores it
/// when all white stars are taken.
/// </summary>
public class MainScript : MonoBehaviour {
	
	public GameObject AllePartikle;
	
	public bool EditorLevel;
	public bool UseTempStart;
	public GameObject TempStartPos;
	
	public float Timer;
	
	// Item prefabs by LevelItem.Typ.
	public List<GameObject> Items;
	
	public LevelDoneTimes LevelDone;
	
	LevelInfo Level;
	float RestartTimer;
	
	void Awake () {
		GameHelper.MS = this;
		GameHelper.Awake();
	}
	
	void Start () {
		GameHelper.TempLevelStartPos = TempStartPos.transform.position;
		StartNewLevel();
	}
	
	public void StartNewLevel(){
		
		for(int i = 0; i < GameHelper.Items.Count; i++){
			Destroy(GameHelper.Items[i].gameObject);
		}
		GameHelper.Items.Clear();
		
		Level = GSettings.LevelInfo[GameHelper.GameLevel];
		GameHelper.LevelStartPos = Level.StartPos;
		GameHelper.GrafikWorldNr = Level.BackGroundWorldNr;
		GameHelper.LevelPoints = 0;
		
		ItemScript item;
		foreach(LevelItem L in Level.Items){
			
			item = ((GameObject)Instantiate(Items[L.Typ], L.Pos, L.StartDirection)).GetComponent<ItemScript>();
			// The items go with the game when it is destroyed.
			item.transform.parent = transform.parent;
			item.Typ = L.Typ;
			item.ValueOne = L.ValueOne;
			item.ValueTwo = L.ValueTwo;
			GameHelper.Items.Add(item);
			
			if(L.Typ == 0){
				GameHelper.LevelPoints++;
			}
		}
		
		PlayerPrefs.SetInt("LastLevel", GameHelper.GameLevel);
		
		GameHelper.Restart();
		GSettings.playSound.PlayEffect(4);
		GSettings.FeadS.StartFeadOut(1f);
	}
	
	/// <summary>
	/// GameHelper.Restart calls this last.
	/// </summary>
	public void Restart(){
		Timer = 0;
		GameHelper.TimerHolder.Restart();
		LevelDone.Hide();
		GameHelper.Freeze = false;
		GameHelper.OkMove = true;
	}
	
	public void RestartIn(float T){
		RestartTimer = T;
	}
	
	void Update () {
		
		if(RestartTimer > 0){
			RestartTimer -= Time.deltaTime;
			if(RestartTimer <= 0){
				GameHelper.Restart();
			}
		}
		
		if(GameHelper.StopGame || GameHelper.Freeze) return;
		
		Timer += Time.deltaTime;
		
		if(GameHelper.CurrentPoint >= GameHelper.LevelPoints){
			LevelCompleted();
		}
	}
	
	/// <summary>
	/// One star for finishing, one more within Silver and one more within Gold; the higher score and
	/// the best time are saved.
	/// </summary>
	void LevelCompleted(){
		
		GameHelper.Freeze = true;
		
		int Score = 1;
		if(Timer <= Level.Silver) Score++;
		if(Timer <= Level.Gold) Score++;
		
		string TimeKey = "LevelTime" + GameHelper.GameLevel;
		bool Best = !PlayerPrefs.HasKey(TimeKey) || Timer < PlayerPrefs.GetFloat(TimeKey);
		if(Best){
			PlayerPrefs.SetFloat(TimeKey, Timer);
		}
		
		if(Score > PlayerPrefs.GetInt("LevelS" + GameHelper.GameLevel, 0)){
			PlayerPrefs.SetInt("LevelS" + GameHelper.GameLevel, Score);
		}
		PlayerPrefs.Save();
		
		GSettings.playSound.PlayEffect(4 + Score);
		LevelDone.Sett(Score, Timer, Level.Silver, Level.Gold, Best);
	}
}
