using UnityEngine;

/// <summary>
/// Alpha ping-pongs between Min and Max; it can overshoot either bound by one frame's step before
/// turning.
/// </summary>
public class FeadInFeadOutEffect : MonoBehaviour {
	public float Min;
	public float Max;
	public float Speed;
	bool Dir;
	tk2dSprite img;
	Color C;
	// Use this for initialization
	void Start () {
		img = GetComponent<tk2dSprite>();
		C = img.color;
	}
	
	// Update is called once per frame
	void Update () {
		// Dir false means fading out, true means fading in.
		if (!Dir)
		{
			C.a -= Time.deltaTime * Speed;
			if (C.a < Min)
				Dir = true;
		}
		else
		{
			C.a += Time.deltaTime * Speed;
			if (C.a > Max)
				Dir = false;
		}

		img.color = C;
	}
}
