/*
 * Copies a ButtonPickaLevel's Scale into this sprite's size and local offset and its color C, and
 * hides the renderer while that alpha is zero.
 */
using UnityEngine;

public class FollowImg : MonoBehaviour {
	
	public ButtonPickaLevel BPL;
	
	private Vector3 Offset;
	
	private tk2dSprite sprite;
	
	private float StartScale;
	
	
	void Start () {
		sprite = GetComponent<tk2dSprite>();
		
		StartScale = sprite.scale.x;
		
		Offset = transform.localPosition;
	}
	
	void Update () {
		if(BPL.C.a>0){
		sprite.scale = Vector3.one * StartScale * BPL.Scale;
		transform.localPosition = Offset * BPL.Scale;
		sprite.color = BPL.C;
		renderer.enabled = true;
		}else {
			renderer.enabled = false;
		}
	}
}
