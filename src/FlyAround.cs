using UnityEngine;

public class FlyAround : MonoBehaviour {
	
	public float Speed;
	public float RoationSpeed;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		
		transform.Rotate(Vector3.forward*RoationSpeed*Time.deltaTime);
		
		// Moving along the right axis while it rotates makes the object trace a circle.
		transform.localPosition += transform.right*Speed*Time.deltaTime; 
		
		
	}
}
