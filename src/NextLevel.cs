using UnityEngine;

public class NextLevel : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		// The level number is incremented once on spawn, before the fade; the new level starts
		// only after the fade is done.
		GameHelper.GameLevel ++;
		GSettings.FeadS.StartFeadIn(2);
	}
	
	// Update is called once per frame
	void Update () {
		if (GSettings.FeadS.Done)
		{
			GameHelper.MS.StartNewLevel();
			Destroy(gameObject);
		}
	}
}
