/*
 * Builds a pool of MaxPartikles particle objects, each a random pick from PartikleImgs, then
 * re-launches them one at a time at SpawnPoint plus Offcet on random intervals, cycling through
 * the pool. Start must set timer and SpawnPoint before Create, because Create places copies at
 * SpawnPoint. Update pauses while StopGame is set and, unless RunOnStart is set, while Freeze is
 * set.
 */
using UnityEngine;
using System.Collections.Generic;



public class AddPartikle : MonoBehaviour {
	
	public List<GameObject> PartikleImgs;
	
	public int MaxPartikles = 10;
	public GameObject SpawnPoint;
	
	public Vector2 randomTimer;
	
	public Vector3 Offcet;
	private float timer;
	
	public bool RunOnStart;
	
	void Start () {
		
		
		timer = Random.Range(randomTimer.x,randomTimer.y);
		
		if(!SpawnPoint){
			SpawnPoint = gameObject;
		}
		
		Counter =0;
		
		
		Create();
		
	}
	
	
	
	private List<PartikleEffect> partikles;
	private int Counter;
	void Create(){
		partikles = new List<PartikleEffect>(10);
		
		GameObject temp;
		
		for (int i=0; i < MaxPartikles; i++) {
			// Subtracting Vector3.back*80 shifts each copy 80 units along +z from the spawn point.
			temp = (GameObject)Instantiate(PartikleImgs[Random.Range(0,PartikleImgs.Count)],SpawnPoint.transform.position - Vector3.back*80,SpawnPoint.transform.rotation);
			if(GameHelper.MS){
			temp.transform.parent = GameHelper.MS.AllePartikle.transform;
			}
			partikles.Add(temp.GetComponent<PartikleEffect>());
		}
		
	}
	
	void Update () {
		
		if(GameHelper.StopGame){
			
			return;
		}
		if(GameHelper.Freeze && !RunOnStart) return;
		
			// Once timer is zero or below it is never reset, so a randomTimer range of (0,0) fires
			// nothing.
			if(timer>0){
				timer -= Time.deltaTime;
			
				if(timer <=0){
					
					partikles[Counter].Sett(SpawnPoint.transform.position + Offcet);
					partikles[Counter].enabled = true;
					
					timer = Random.Range(randomTimer.x,randomTimer.y);
					Counter++;
					
					// Wrapping Counter at the pool size makes the pool a ring, so the oldest
					// particle is re-launched next.
					if(Counter>=partikles.Count) Counter = 0;
			}
		}
	}
}
