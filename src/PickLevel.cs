/*
 * Drives every child MoveImg by comparing this page's State with the main camera's MoveCamera
 * state: one mode when equal, another when below, a third when above. Start places them instantly,
 * and Update replays the matching transition whenever the camera state changes.
 */
using UnityEngine;

public class PickLevel : MonoBehaviour {
	MoveImg[] moveimg;
	public int State;
	MoveCamera cam;
	int prevState;
	int i;
	// Use this for initialization
	void Start () {
		moveimg = GetComponentsInChildren<MoveImg>();
		cam = Camera.mainCamera.GetComponent<MoveCamera>();
		prevState = cam.State;
		i = 0;
		while (i < moveimg.Length)
		{
			if (State == cam.State)
			{
				moveimg[i].start(0);
			}
			if (State < cam.State)
			{
				moveimg[i].start(1);
			}
			if (State > cam.State)
			{
				moveimg[i].start(2);
			}
			i ++;
		}
	}

	void OnEnable()
	{
		// Rerun on enable so the images match the camera state after being hidden.
		Start();
	}
	
	// Update is called once per frame
	void Update () 
	{
		
		if (prevState != cam.State)
		{
			i = 0;
			while (i < moveimg.Length)
			{
				if (State == cam.State)
				{
					moveimg[i].GoCenter();
				}
				if (State < cam.State)
				{
					moveimg[i].GoIn();
				}
				if (State > cam.State)
				{
					moveimg[i].GoOut();
				}
				i ++;
			}
			prevState = cam.State;
		}
	}
}
