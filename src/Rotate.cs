/*
 * Points the player along the last non-zero move direction, tilted by gravity, unless StopRotation
 * is set.
 */
using UnityEngine;

public class Rotate : MonoBehaviour {
	
	Player player;
	Vector3 tempDir;
	float tempMovmentDir = 0.1f;
	public Quaternion SettRotation;
	public float TempValue = 1500f;
	// Use this for initialization
	void Start () {
	player = GetComponent<Player>();
	
	tempMovmentDir = -1f;
	}
	
	// Update is called once per frame
	void Update () {
		
		
		if(player.StopRotation){
			return;
		}
		
		
		
		
		
		
		
		if(player.MovmentDir != 0f){
		tempMovmentDir = player.MovmentDir;
		}
		
		
		if(tempMovmentDir < 0f){
		TempValue = -1500f;
		}else
		if(tempMovmentDir > 0f){
		TempValue = 1500f;
		}
		
	
		
		
		// Looks along (±1500, -Grav, 0) normalised, so Grav 1500 facing right gives about
		// (0.71,-0.71,0). The z Euler angle is then forced to 1.
		tempDir.x = TempValue;
		tempDir.y = -player.Grav;
		tempDir.z = 0;
		tempDir.Normalize();
		transform.rotation = Quaternion.LookRotation(tempDir);
		
		tempDir = transform.localEulerAngles;
		tempDir.z = 1f;
		transform.localEulerAngles = tempDir;
		
	}
	
	
	
	
}
