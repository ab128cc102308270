/*
 * Slides a menu panel sideways on KButton presses. Info or Next moves it AddFirst units left,
 * Reverse or Options moves it AddFirst right, and Back returns it to its start. While moving, it
 * lerps and snaps once within 5 units. Presses made during a move stay pending until it arrives.
 */
using UnityEngine;

public class MoveToInfo : MonoBehaviour {
	public KButton Info;
	public KButton Next;
	public KButton Next2;
	public KButton Reverse1;
	public KButton Reverse2;
	public KButton Reverse3;
	public KButton Back;
	public KButton Back2;
	public KButton Options;
	public float Speed;
	public float AddFirst = 1000;
	Vector3 MoveTo;
	Vector3 StartPos;
	bool Moving;
	// Use this for initialization
	void Start () {
		StartPos = transform.localPosition;
	}
	
	// Update is called once per frame
	void Update () {
		if (Moving)
		{
			transform.localPosition = Vector3.Lerp(transform.localPosition, MoveTo , Time.deltaTime * Speed);
			if (Vector3.Distance(transform.localPosition, MoveTo) < 5)
			{
				transform.localPosition = MoveTo;
				Moving = false;
			}
			return;
		}
		if (Info.Pressed || Next.Pressed || Next2.Pressed)
		{
			Info.Pressed = false;
			Next.Pressed = false;
			Next2.Pressed = false;
			// Each target is relative to the current position, so repeated presses step a further
			// AddFirst each time.
			MoveTo = transform.localPosition + Vector3.left * AddFirst;
			Moving = true; 
		}
		if (Reverse1.Pressed || Reverse2.Pressed || Reverse3.Pressed)
		{
			
			// Subtracting left moves right: from x 0 with AddFirst 1000, the target is x 1000.
			MoveTo = transform.localPosition - Vector3.left * AddFirst;
			Moving = true; 
			Reverse1.Pressed = false;
			Reverse2.Pressed = false;
			Reverse3.Pressed = false;
		}
		if (Back.Pressed || Back2.Pressed)
		{
			MoveTo = StartPos;
			Back.Pressed = false;
			Back2.Pressed = false;
			Moving = true; 
		}
		if (Options.Pressed)
		{
			MoveTo = transform.localPosition - Vector3.left * AddFirst;
			Options.Pressed = false;
			Moving = true; 
		}
	}
}
