/*
 * Turns touches into player input each frame. Each touch adds its own share, so two touches can
 * sum past 1.
 */
using UnityEngine;

public class MouseSideController2 : MonoBehaviour {

	
	Player player;
	Vector2 CenterPos;
	Vector2 MousePos;
	float DownZone;
	float DownZone2;
	float DownValue;
	float sideScreenValue;
	float SideZone;
	int i;
	Vector2 tempDir;
	// Use this for initialization
	void Start () {
		player = GetComponent<Player>();
		CenterPos = new Vector2(Screen.width*0.5f,Screen.height*0.5f);
		DownZone = Screen.height*0.2f;
		DownZone2 = Screen.height*0.1f;
		SideZone = Screen.width*0.4f;
	}
	
	// Update is called once per frame
	void Update () {
		if(GameHelper.StopGame || GameHelper.Freeze){
			return;
		}
		
		
		tempDir = Vector2.zero;
		
		if(Input.touchCount > 0){
			
				for(i = 0;i < Input.touchCount;i++){

				Tutch(Input.touches[i].position);
				}
		}
		player.MovmentDir = tempDir.x;
		player.DownValue = tempDir.y;
	}
	
	
	
	
	void Tutch(Vector3 pos){
		
				MousePos = pos;
				
				if(MousePos.y < DownZone+DownZone2){
					// With height 600 the zone is below y 180. There y 150 gives 0.25, y 60 gives
					// 1.0, and anything under 60 clamps to 1.
					DownValue = 1.5f-MousePos.y/DownZone;
					DownValue = Mathf.Clamp(DownValue, 0f, 1f);
					tempDir.y +=DownValue;
				}else{
					
				
				sideScreenValue = MousePos.x-Screen.width*0.5f;
				
				// Offset from the centre over 40% of the width, so on a 1000-wide screen x 700
				// gives 0.5 and x 900 or more gives 1.
				sideScreenValue = sideScreenValue/SideZone;
				sideScreenValue = Mathf.Clamp(sideScreenValue, -1f, 1f);
				
				

				
				tempDir.x +=sideScreenValue;
				}
			
			
	}
}
