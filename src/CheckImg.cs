using UnityEngine;

public class CheckImg : MonoBehaviour {
	public int ImgWorldOne;
	public int ImgWorldTwo;
	tk2dSprite img;
	int Current;
	// Use this for initialization
	void Start () {
		// Minus one never matches a world number, so the first Update always sets the sprite.
		Current = -1;
		img = GetComponent<tk2dSprite>();
	}
	
	// Update is called once per frame
	void Update () {
		if (GameHelper.GrafikWorldNr != Current)
		{
			// World numbers other than 0 and 1 leave the sprite unchanged.
			if (GameHelper.GrafikWorldNr == 0)
				img.spriteId = ImgWorldOne;
			if (GameHelper.GrafikWorldNr == 1)
				img.spriteId = ImgWorldTwo;

			Current = GameHelper.GrafikWorldNr;
		}
	}
}
