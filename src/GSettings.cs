/*
 * Static slots shared across scenes. GameSettings.Awake fills the level list, screen size, mouse
 * scale and points, and scripts such as FeadScript and NeedMoreStars store themselves here so
 * others can reach them.
 */
using UnityEngine;
using System.Collections.Generic;

public static class GSettings {

	public static List<LevelInfo> LevelInfo;

	public static Vector2 Screen = new Vector2(1024,600); //Starting screen Size
	public static Vector2 MouseScale = new Vector2(1,1);
	
	public static Vector2 MouseStartPos = new Vector2(0, 0);
	
	public static int TotalPoints = 0;
	

	
	public static FeadScript FeadS;
	
	public static PlaySound playSound;
	
	public static NeedMoreStars needmoreStars;
	
	public static MusikHandler MH;
	
	public static int LastLevel;
	
	public static int MenyIndex = 0;
	
	public static tk2dSprite PlanetSprite;
	
	public static GameObject ChunkHandler;
	
	public static float LevelState;
	
	public static GameSettings GS;
}
