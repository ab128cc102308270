/*
 * Glides this item among three local positions chosen by comparing GSettings.LevelState with
 * plevel.State. The three positions are the origin, StartPos, and EndPos, which lies 1000 units
 * further out on the same line. Scale is the current distance from the origin divided by
 * StartPos's distance, and it sets the alpha in C. Okej marks the item as near its start.
 */
using UnityEngine;

public class ButtonPickaLevel : MonoBehaviour {
		
	public Vector3 StartPos;
	public float Scale;
	
	public PickLevel plevel;
	
	public Vector3 EndPos;
	private float Speed;
	
	public Color C;
	
	public bool Okej;
	
	
	void Start () {
		
		
		
		C = Color.white;
		
		StartPos = transform.localPosition;
		
		EndPos = StartPos;
		EndPos.Normalize();
		
		// EndPos lies on the ray through StartPos, e.g. StartPos (200,0,0) gives EndPos
		// (1200,0,0).
		EndPos = StartPos + EndPos*1000;
		
		Speed = 2;
		
		if(GSettings.LevelState>plevel.State){
			transform.localPosition = Vector3.zero;
		}else if(GSettings.LevelState == plevel.State){
			transform.localPosition = StartPos;
		}else{
			transform.localPosition = EndPos;
		}
		
		// With StartPos 200 units out, the origin gives Scale 0 and EndPos gives Scale 6.
		Scale = Vector3.Distance(Vector3.zero,transform.localPosition)/Vector3.Distance(Vector3.zero,	StartPos);
		
		if(Scale>1.2f){
			C.a =0;
		}
		
		
	}
	
	void Update () {
		
		Move ();
		
		if(Scale>0.95f && Scale<1.05f){
			Okej = true;
		}else{
			Okej = false;
		}
	}
	
	private void Move () {
		
		
		
			
			
			if(GSettings.LevelState>plevel.State ){
				
				transform.localPosition = Vector3.Slerp(transform.localPosition,Vector3.zero, Time.deltaTime * Speed);
				
			}else if(GSettings.LevelState == plevel.State){
				transform.localPosition = Vector3.Slerp(transform.localPosition,StartPos, Time.deltaTime * Speed);
	
				
			}else{
				
				transform.localPosition = Vector3.Slerp(transform.localPosition,EndPos, Time.deltaTime*Speed);
				
				
			}
		
		Scale = Vector3.Distance(Vector3.zero,transform.localPosition)/Vector3.Distance(Vector3.zero,	StartPos);
		
		if(Scale<0.8f){
				
				if(Scale<0.01f){
					C.a=0;	
				}else{
					// Near the origin alpha is twice Scale, e.g. Scale 0.3 gives 0.6.
					C.a = 2*Scale;
				}
				
			}else if(Scale>1.2f){
				// Far out alpha fades with distance, e.g. Scale 6 gives 1 - 0.75 = 0.25.
				C.a = 1 - Scale/8;
				
				
			}else{
				C.a =1;
				
			
			}
		
		
		
	}
	
}
