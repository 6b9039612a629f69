/*
 * Removes the object it is on once its check flag is set or the Player-tagged object comes within
 * 2.5 units, testing both every frame.
 */
using UnityEngine;

[System.Serializable]
public class ZombieDestroy : MonoBehaviour {

	
	
	public bool check = false;
	
	[HideInInspector]
	public GameObject player;
	
	
	
	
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
			Destroy(this.gameObject);
		}
	}
}
