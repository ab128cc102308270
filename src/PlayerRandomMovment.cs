/*
 * TotalSpeed changes by minus Speed each second and moves the object down while positive and up
 * while negative, spinning with it. Once the object is below local y -100 while still moving down,
 * TotalSpeed gets a random whole value from -140 to -81, sending it up.
 */
using UnityEngine;

public class PlayerRandomMovment : MonoBehaviour {

	public Vector3 RandomPos;
	Vector3 StartPos;
	public float Speed;
	
	Vector3 GoTo;
	float TotalSpeed;
	
	// Use this for initialization
	void Start () {
	
		StartPos = transform.localPosition;
		
		
		Rand();
	}
	
	// Update is called once per frame
	void Update () {
		
		transform.Rotate(-Vector3.forward*Time.deltaTime*TotalSpeed*0.1f);

		
		TotalSpeed -= Time.deltaTime*Speed;
		
		transform.localPosition-= Vector3.up*TotalSpeed*Time.deltaTime; 
		
		if(transform.localPosition.y < -100 && TotalSpeed > 0){
			
			TotalSpeed = UnityEngine.Random.Range(-140,-80);
			
		}
		
		
	}
	
	void Rand(){
		
		GoTo.x = StartPos.x + UnityEngine.Random.RandomRange(-RandomPos.x,RandomPos.x);
		
		
		
		
		
	}
}
