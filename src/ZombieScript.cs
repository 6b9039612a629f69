using UnityEngine;

[System.Serializable]
public class ZombieScript : MonoBehaviour {

	public int HEALTH = 10;
	public Rigidbody[] rigidbodies;
	[HideInInspector]
	public float countToTime;
	
	
	public float destroyAfterTime = 5.5F;
	
	//------------------
	//Start
	//------------------
	
	public virtual void  Start (){
	}
	
	//------------------
	//Update
	//------------------
	
	public virtual void  Update (){
		//check if the zombie is dead
		if(HEALTH <= 0)
		{
			//start the countToDestroy
			countToTime = countToTime + Time.deltaTime;
			
			//for all the rigidbodies that the zombie has, remove key frames
			
			var i = 0;
			// If rigidbodies was never assigned, this throws once HEALTH drops to 0 or below.
			var len = rigidbodies.Length;
			
			// All bodies are made non-kinematic every frame while dead, not just once, handing the
			// limbs to physics as a ragdoll.
			while(i < len)
			{
				//if they used to be kinematic, they arent anymore
				rigidbodies[i].isKinematic = false;
				i++;
			}
			
			//stop producing key frames
			GetComponent<Animation>().enabled = false;
		}
		// The timer only grows after death, so removal comes destroyAfterTime seconds later, 5.5
		// by default.
		if(countToTime >= destroyAfterTime)
		{
			Destroy(this.gameObject);
		}
	}
	
	//------------------
	//Functions
	//------------------
	
	//a function so you can "hit" the zombie
	public virtual void  takeDamage ( int damage  ){
		//remove health
		HEALTH = HEALTH - damage;
	}
}
