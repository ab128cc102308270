using UnityEngine;

/// <summary>
/// Parallax image: stands at startPos moved by the game camera's position times Value.
/// </summary>
public class PralaxImg : MonoBehaviour {
	
	public Vector3 startPos;
	public bool DontUsePara;
	public float Value;
	
	void Awake () {
		startPos = transform.position;
	}
	
	void Update () {
		
		if(DontUsePara){
			transform.position = startPos;
		}else{
			transform.position = GameHelper.GetPara(startPos, Value);
		}
	}
}
