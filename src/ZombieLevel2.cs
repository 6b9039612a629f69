/*
 * Moves the attached object toward four scene objects named Waypoint1 to Waypoint4 in turn and
 * destroys it at the fourth. Update plays the moan clip on a countdown while the player is within
 * 8 units, repeating every 14 s. It then runs the movement step for the single waypoint flag that
 * is true. Each arrival within 0.2 units switches the flag to the next waypoint.
 */
using UnityEngine;

[System.Serializable]
public class ZombieLevel2 : MonoBehaviour {

	[HideInInspector]
	public GameObject waypoints;
	[HideInInspector]
	public Transform LookAtTarget;
	
	/// <summary>
	/// Four flags, one true at a time, record which waypoint is the target; waypoint1 starts the
	/// walk.
	/// </summary>
	[HideInInspector]
	public bool waypoint1 = true;
	[HideInInspector]
	public bool waypoint2;
	[HideInInspector]
	public bool waypoint3;
	[HideInInspector]
	public bool waypoint4;
	
	[HideInInspector]
	public GameObject player;
	
	[HideInInspector]
	public float timer = 0.1F;
	[HideInInspector]
	public float timer2 = 0.1F;
	public AudioClip moan;
	
	public float speed = 3;
	
	
	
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
		// Within 8 units the countdown runs; outside that range it is held at 0.1 s.
		if(distance <= 8)
		{
			timer = timer - Time.deltaTime;
		}
		else
		{
			timer = 0.1F;
		}
		if(timer <= 0)
		{
			GetComponent<AudioSource>().PlayOneShot (moan);
			timer = 14;
		}
		if(waypoint1)
		{
			// Found by exact name each frame; a missing Waypoint1 gives null and an exception on
			// .transform.
			LookAtTarget = GameObject.Find("Waypoint1").transform;
			waypoints = GameObject.Find("Waypoint1");
			var dist = Vector3.Distance(waypoints.transform.position, this.transform.position);
			transform.LookAt(LookAtTarget);
			
			//zombie stopping
			if(dist > 0.2F)
			{
				Vector3 direction = waypoints.transform.position - this.transform.position;
				direction.Normalize();
				
				var tempSpeed = speed * Time.deltaTime;
				// Moves speed × deltaTime units straight toward the waypoint by setting the
				// transform directly, so physics and colliders do not stop it.
				transform.position = transform.position + (direction * tempSpeed);
			}
			else
			{
				waypoint1 = false;
				waypoint2 = true;
			}
		}
		if(waypoint2)
		{
			LookAtTarget = GameObject.Find("Waypoint2").transform;
			waypoints = GameObject.Find("Waypoint2");
			var dist = Vector3.Distance(waypoints.transform.position, this.transform.position);
			transform.LookAt(LookAtTarget);
			
			//zombie stopping
			if(dist > 0.2F)
			{
				Vector3 direction = waypoints.transform.position - this.transform.position;
				direction.Normalize();
				
				var tempSpeed = speed * Time.deltaTime;
				transform.position = transform.position + (direction * tempSpeed);
			}
			else
			{
				waypoint2 = false;
				waypoint3 = true;
			}
		}
		if(waypoint3)
		{
			LookAtTarget = GameObject.Find("Waypoint3").transform;
			waypoints = GameObject.Find("Waypoint3");
			var dist = Vector3.Distance(waypoints.transform.position, this.transform.position);
			transform.LookAt(LookAtTarget);
			
			//zombie stopping
			if(dist > 0.2F)
			{
				Vector3 direction = waypoints.transform.position - this.transform.position;
				direction.Normalize();
				
				var tempSpeed = speed * Time.deltaTime;
				transform.position = transform.position + (direction * tempSpeed);
			}
			else
			{
				waypoint3 = false;
				waypoint4 = true;
			}
		}
		if(waypoint4)
		{
			LookAtTarget = GameObject.Find("Waypoint4").transform;
			waypoints = GameObject.Find("Waypoint4");
			var dist = Vector3.Distance(waypoints.transform.position, this.transform.position);
			transform.LookAt(LookAtTarget);
			
			//zombie stopping
			if(dist > 0.2F)
			{
				Vector3 direction = waypoints.transform.position - this.transform.position;
				direction.Normalize();
				
				var tempSpeed = speed * Time.deltaTime;
				transform.position = transform.position + (direction * tempSpeed);
			}
			else
			{
				// Reaching Waypoint4 ends the walk by destroying the object.
				Destroy(this.gameObject);
			}
		}
	}
}
