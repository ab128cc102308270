using UnityEngine;

public class Like : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		Application.OpenURL("http://fanpage.example/pages/game-page/000000000000000");
		PlayerPrefs.SetInt("Like",1);
		// Flush now so the "Like" flag survives the app closing.
		PlayerPrefs.Save();
		Destroy(this);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
