/*
 * Spawns one zombie at this object's position and rotation when the Player-tagged object comes
 * within 2.5 units or check is set, then destroys itself, so each trigger fires once.
 */
using UnityEngine;

[System.Serializable]
public class ZombieSpawn2 : MonoBehaviour {

	public bool check = false;
	
	[HideInInspector]
	public GameObject player;
	
	public float zombieSpawn;
	public GameObject zombie;
	
	//------------------
	//Start
	//------------------
	
	public virtual void  Start (){
		player = GameObject.FindGameObjectWithTag("Player");
	}
	
	//------------------
	//Update
	//------------------
	
	public virtual void  Update (){
		float distance = Vector3.Distance(player.transform.position, this.transform.position);
		
		if(check == true || distance <= 2.5)
		{
			Instantiate (zombie, transform.position, transform.rotation);
			check = false;
			Destroy(this.gameObject);
		}
	}
}
