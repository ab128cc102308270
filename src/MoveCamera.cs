using UnityEngine;
using System.Collections.Generic;

public class MoveCamera : MonoBehaviour {
	public int State;
	
	public List<int> Nr;
	public List<int> LevelsOnState;
	
	/// <summary>
	/// Restores the picker page from the saved last level: the first page whose LevelsOnState entry
	/// is greater than it; if none is, the last page.
	/// </summary>
	void Awake () {
		
		
		State = PlayerPrefs.GetInt("LastLevel",0);
		if(State ==0 ){
			return;
		}
		
		for (int i=0; i < LevelsOnState.Count; i++) {
			if(LevelsOnState[i]>State){
				State = i; break;
			}
		}
		if(State >= LevelsOnState.Count){
			State = LevelsOnState.Count - 1;
		}
		
		
		
	}
	public void Run(){
		Awake();
	}
	void Start () {
		// Sound setting 0 means on; any other saved value mutes.
		if(PlayerPrefs.GetInt("Sound",0) ==0){
			AudioListener.volume = 1;
		}else{
			AudioListener.volume = 0;
		}
	}
	
	void Update () {
		
		if(Input.GetKeyDown(KeyCode.UpArrow)){
			State++;
		}
		
		if(Input.GetKeyDown(KeyCode.DownArrow)){
			// Arrow keys page through states; down clamps at 0, up has no upper limit.
			State--;
			if(State<0){
				State=0;
				}
		}
		GSettings.LevelState = State;
	}
}
