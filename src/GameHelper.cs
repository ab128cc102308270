/*
 * Static game state shared by the player, items, main script and timer, with helpers for
 * restarting a level and for 2D positions. Awake must create Items before Restart runs, and
 * Restart resets points, the player, every item and then MS, in that order.
 */
using UnityEngine;
using System.Collections.Generic;

public static class GameHelper {
	
	public static List<ItemScript> Items = null;
	
	public static Player GamePlayer;
	public static MainScript MS;

	public static bool Freeze; //Freeze the game
	public static bool StopGame; //Stop the spent of game 
	
	static Vector3 levelStartPos;
	public static bool CamStuck;
	
	public static DontDestroi MSound;
	
	
	public static Vector3 TempLevelStartPos;
	
	public static int LevelPoints;
	public static int CurrentPoint;
	
	public static bool SettCamPos;
	public static int GameLevel;
	
	public static int ControlLevel;
	
	public static Timer TimerHolder;
	
	
	public static int GrafikWorldNr;
	
	public static bool Pause;
	
	
	public static bool OkMove;
	
	public static bool InGame;
	
	
	public static void Awake(){
		
		Items = new List<ItemScript>();
		
	}
	
	/// <summary>
	/// Distance in the XY plane only, because z is zeroed on both copies.
	/// </summary>
	public static float GetDis(Vector3 Dis1, Vector3 Dis2){
		
		Dis1.z =0;
		Dis2.z =0;
		return Vector3.Distance(Dis1, Dis2);
	}
	
	public static void Restart(){
			
		CurrentPoint = 0;
		
		
		GamePlayer.Restart();
	
		CamStuck = false;
		
		
		for(int b =0;b< Items.Count;b++){
			
			Items[b].Restart();
		}
		
		
		SettCamPos = true;
		
		MS.Restart();
	}
	
	
	public static void RestartDebugPos(){
				
		Restart();
		GamePlayer.SettPos(MS.TempStartPos.transform.position);
		
	}
	
	

	
	/// <summary>
	/// Adds MS's position scaled by Value and keeps pos.z, so MS at (10,0,0), Value 0.5 and pos
	/// (2,3,5) give (7,3,5).
	/// </summary>
	public static Vector3 GetPara(Vector3 pos, float Value){
		
		
		tempPos = pos - (Vector3.zero-MS.transform.position)*Value;
		tempPos.z = pos.z;
		return tempPos;
		
	}
	
	
	static Vector3 tempPos;
	
	public static Vector3 LevelStartPos{
		get{
			
			// In an editor level with UseTempStart set, the temporary start wins over the stored
			// one.
			if(MS.EditorLevel && MS.UseTempStart){
				
				return TempLevelStartPos;
			}
			
			
			return levelStartPos;
		}
		set{
			
			
			levelStartPos = value;
		}
	}
	
	
	
}
