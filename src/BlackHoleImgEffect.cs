/*
 * Loops a sprite effect. After an optional start delay, the sprite fades in and shrinks from its
 * starting size each frame. Once it is small enough, it jumps back to full size and zero alpha and
 * starts again.
 */
using UnityEngine;

public class BlackHoleImgEffect : MonoBehaviour {
	tk2dSprite img;
	public bool Done;
	public float Size = 1;
	public float SSpeed = 1;
	public float ASpeed = 1;
	public float DeleyStart;
	Color C;
	float StartS;
	public float RandomRotation;
	// Use this for initialization
	void Start () {
		img = GetComponent<tk2dSprite>();
		C = img.color;
		transform.Rotate(Random.Range(0f, RandomRotation) * Vector3.forward);
		StartS = img.scale.x;
		Restart();
	}
	
	// Update is called once per frame
	void Update () {
		if (DeleyStart > 0)
		{
			DeleyStart -= Time.deltaTime;
			return;
		}
		
		C.a += Time.deltaTime * ASpeed;
		// The shrink rate is proportional to the full size, so one cycle lasts about 1/SSpeed
		// seconds whatever Size is.
		img.scale -= Vector3.one * Time.deltaTime * StartS * Size * SSpeed;
		img.color = C;
		
		if (img.scale.x < 0.1)
			Restart();
	}
	
	void Restart()
	{
	    C.a = 0;
		img.scale = Vector3.one * StartS * Size;
		img.color = C;
	}
}
