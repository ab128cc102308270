using UnityEngine;

/// <summary>
/// Empty behaviour; spawning it has no effect of its own.
/// </summary>
public class Restart : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
