using UnityEngine;

/// <summary>
/// One pooled particle, disabled until AddPartikle uses it: it drifts and fades out, then disables
/// itself.
/// </summary>
public class PartikleEffect : MonoBehaviour {
	
	public Vector3 Drift;
	public float FeadSpeed = 1;
	
	tk2dSprite img;
	Color C;
	
	void Awake () {
		img = GetComponent<tk2dSprite>();
	}
	
	public void Sett(Vector3 pos){
		
		transform.position = pos;
		C = img.color;
		C.a = 1;
		img.color = C;
	}
	
	void Update () {
		
		transform.position += Drift*Time.deltaTime;
		C.a -= Time.deltaTime*FeadSpeed;
		img.color = C;
		
		if(C.a <= 0){
			enabled = false;
		}
	}
}
