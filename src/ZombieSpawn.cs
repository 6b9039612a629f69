/*
 * Spawns a copy of the zombie object at this spawner's position and rotation every zombieSpawn
 * seconds, counting elapsed time in timer.
 */
using UnityEngine;

[System.Serializable]
public class ZombieSpawn : MonoBehaviour {

	public float timer;
	public float zombieSpawn;
	public GameObject zombie;
	
	//------------------
	//Start
	//------------------
	
	public virtual void  Start (){
		
	}
	
	//------------------
	//Update
	//------------------
	
	public virtual void  Update (){
		timer += Time.deltaTime;
		
		if(zombieSpawn <= timer)
		{
			Instantiate (zombie, transform.position, transform.rotation);
			timer = 0;
		}
	}
}
