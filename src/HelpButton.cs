/*
 * Fades three help sprites in as Timer runs down, and each point scored pushes Timer back 1.4 s.
 * Once Timer passes 20, the "GameHelper" preference is saved and the object destroys itself; while
 * that preference is set, it is destroyed at start.
 */
using UnityEngine;

public class HelpButton : MonoBehaviour {
	public tk2dSprite sprite;
	public tk2dSprite sprite2;
	public tk2dSprite sprite3;
	Color C;
	public float Timer = 3;
	float temp;
	int lastCount;
	// Use this for initialization
	void Start () 
	{
		C = sprite.color;
		C.a = 0.5f;

		if (PlayerPrefs.GetInt("GameHelper", 0) != 0)
		{
			Destroy(gameObject);
		}
	}
	
	// Update is called once per frame
	void Update () {
		if (GameHelper.CurrentPoint > lastCount)
		{
			Timer += 1.4f;
		}
		lastCount = GameHelper.CurrentPoint;
		Timer -= Time.deltaTime;
		// The alpha target is 1 − Timer/16, clamped: Timer 8 gives 0.5.
		temp = 1 - Timer/16;
		temp = Mathf.Clamp(temp, 0, 1);
		C.a = Mathf.Lerp(C.a, temp , Time.deltaTime * 2);

		sprite.color = C;
		sprite2.color = C;
		sprite3.color = C;
		if (Timer > 20)
		{
			PlayerPrefs.SetInt("GameHelper", 1);
			Destroy(gameObject);
		}
	}
}
