using UnityEngine;

/// <summary>
/// Parallax image: stands at startPos moved by the game camera's position times Value, placed after
/// the camera has moved.
/// </summary>
public class PralaxImg : MonoBehaviour {
	
	public Vector3 startPos;
	public bool DontUsePara;
	public float Value;
	
	void Awake () {
		startPos = transform.position;
	}
	
	void LateUpdate () {
		
		if(DontUsePara){
			transform.position = startPos;
		}else{
			transform.position = GameHelper.GetPara(startPos, Value);
		}
	}
}
