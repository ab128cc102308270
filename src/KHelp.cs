using UnityEngine;

public static class KHelp {
	
	/// <summary>
	/// True when the mouse, scaled from pixels to design units, lies within size of pos.
	/// </summary>
	public static bool CheckRange(float pos, float mouse, float size, float scale){
		
		return Mathf.Abs(pos - mouse * scale) < size;
	}
}
