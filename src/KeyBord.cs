using UnityEngine;

public class KeyBord : MonoBehaviour {
	Player player;
	// Use this for initialization
	void Start () {
		player=GetComponent<Player>();
	}
	
	// Update is called once per frame
	void Update () {


		// Early return keeps the previous movement values while frozen or stopped.
		if(GameHelper.Freeze||GameHelper.StopGame)
			return;
		// A wins over D.
		if(Input.GetKey(KeyCode.A))
			player.MovmentDir=-1;
		else if(Input.GetKey(KeyCode.D))
			player.MovmentDir=1;
		else
			player.MovmentDir=0;
		if(Input.GetKey(KeyCode.S))
			player.DownValue=1;
		else
			player.DownValue=0;
	}
}
