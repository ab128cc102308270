using UnityEngine;

/// <summary>
/// A level item: Typ 0 white star, 1 red star, 2 black hole. ValueOne is its force and ValueTwo its
/// reach.
/// </summary>
public class ItemScript : MonoBehaviour {
	
	public int Typ;
	public int ValueOne;
	public int ValueTwo;
	
	bool Taken;
	Vector3 Pull;
	
	public void CheckDis(Player player){
		
		if(Taken) return;
		
		float dis = GameHelper.GetDis(transform.position, player.transform.position);
		if(dis > ValueTwo) return;
		
		GameHelper.InGame = true;
		
		if(Typ == 0){
			Take();
			GameHelper.CurrentPoint++;
			player.AddForce(ValueOne);
			GSettings.playSound.PlayEffect(0);
		}else if(Typ == 1){
			// A red star pushes like a white one but gives no point.
			Take();
			player.AddForce(ValueOne);
			GSettings.playSound.PlayEffect(3);
		}else{
			player.BlackHoleEffecting = true;
			GSettings.playSound.BlackHoleEffecting = true;
			
			// Grav is positive downwards, so a hole above lowers it.
			Pull = transform.position - player.transform.position;
			Pull.z = 0;
			Pull.Normalize();
			player.DirectionMovment += Pull.x * ValueOne * Time.deltaTime;
			player.Grav -= Pull.y * ValueOne * Time.deltaTime;
			
			if(dis < ValueTwo * 0.2f){
				player.SuckInToBlackHole(transform.position);
				GSettings.playSound.PlayEffect(9);
				Taken = true;
			}
		}
	}
	
	void Take(){
		Taken = true;
		gameObject.SetActiveRecursively(false);
	}
	
	public void Restart(){
		Taken = false;
		gameObject.SetActiveRecursively(true);
	}
}
