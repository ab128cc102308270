using UnityEngine;

public class DontDestroi : MonoBehaviour {
	
	
	void Awake(){
		
		
		// The first instance survives scene loads, and later copies destroy themselves, so only
		// one exists.
		if(GameHelper.MSound){
			Destroy(this.gameObject);
		}else{
			
			GameHelper.MSound = this;
			DontDestroyOnLoad(this.gameObject);
			
			
			
		}
		
		
	}
	
	// Use this for initialization
	void Start () {
	
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
}
