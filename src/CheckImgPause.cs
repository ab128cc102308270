/*
 * Shows a pause or play icon for the current graphics world, 0 or 1, and the play icon while the
 * game is stopped. The sprite is re-picked whenever the world number or GameHelper.StopGame
 * changes.
 */
using UnityEngine;

public class CheckImgPause : MonoBehaviour {
	public int PauseImgWorldOne;
	public int PauseImgWorldTwo;
	public int PlayImgWorldOne;
	public int PlayImgWorldTwo;
	tk2dSprite img;
	int Current;
	bool LastState;
	// Use this for initialization
	void Start () {
		// -1 matches neither handled world number, so the first Update always assigns a sprite.
		Current = -1;
		img = GetComponent<tk2dSprite>();
	}
	
	// Update is called once per frame
	void Update () {
		if (GameHelper.GrafikWorldNr != Current)
		{
			if (GameHelper.GrafikWorldNr == 0)
			{
				if (GameHelper.StopGame)
					img.spriteId = PlayImgWorldOne;
				else
					img.spriteId = PauseImgWorldOne;
			}
			if (GameHelper.GrafikWorldNr == 1)
			{
				if (GameHelper.StopGame)
					img.spriteId = PlayImgWorldTwo;
				else
					img.spriteId = PauseImgWorldTwo;
			}

			Current = GameHelper.GrafikWorldNr;
		}

		// LastState starts false, so if the game is already stopped, the first frame also switches
		// to the play icon.
		if (GameHelper.StopGame != LastState)
		{
			if (GameHelper.StopGame)
			{
				if (GameHelper.GrafikWorldNr == 0)
					img.spriteId = PlayImgWorldOne;
				if (GameHelper.GrafikWorldNr == 1)
					img.spriteId = PlayImgWorldTwo;
			}
			else
			{
				if (GameHelper.GrafikWorldNr == 0)
					img.spriteId = PauseImgWorldOne;
				if (GameHelper.GrafikWorldNr == 1)
					img.spriteId = PauseImgWorldTwo;
			}
			LastState = GameHelper.StopGame;
		}

	}
}
