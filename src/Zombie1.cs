/*
 * Walks this object through the scene objects named Waypoint1 to Waypoint4 in order at speed units
 * per second, facing each one, and destroys itself at the last; while the player is within 8 units
 * it plays moan every 14 seconds.
 */
using UnityEngine;

[System.Serializable]
public class Zombie1 : MonoBehaviour {

	[HideInInspector]
	public  GameObject waypoints;
	[HideInInspector]
	public  Transform LookAtTarget;
	[HideInInspector]
	public  bool waypoint1 = true;
	[HideInInspector]
	public  bool waypoint2 = false;
	[HideInInspector]
	public  bool waypoint3 = false;
	[HideInInspector]
	public  bool waypoint4 = false;
	[HideInInspector]
	public  GameObject player;
	[HideInInspector]
	public  float timer =0.1f;
	[HideInInspector]
	public  float timer2 =0.1f;
	
	public  AudioClip moan;
	public  float speed = 3;

	public virtual void Start ()
	{
		player = GameObject.FindGameObjectWithTag("Player"); // all players must have a PLAYER tag!
	} //Start
	
	public virtual void Update ()
	{
		float distance = Vector3.Distance(player.transform.position, transform.position); // gets distance of the player
		// timer counts down only while the player is within 8 units and resets to 0.1 when they
		// leave, so the first moan comes 0.1 seconds after they come near.
		if(distance<=8)	
			timer -= Time.deltaTime;
		else
			timer = 0.1f;
		
		if(timer<=0)
		{
			audio.PlayOneShot(moan);
			timer = 14;
		}
		
		
		// Only one waypoint flag is true at a time; reaching a waypoint sets the next flag, and
		// that block runs later in the same Update, so movement toward it starts in that frame.
		if(waypoint1 ==true)
		{
			// The waypoint must exist under this exact name, as it is looked up with
			// GameObject.Find on every frame.
			LookAtTarget = GameObject.Find("Waypoint1").transform;
			waypoints = GameObject.Find("Waypoint1");
			float targetDistance = Vector3.Distance(waypoints.transform.position, transform.position); // gets distance of the target
			transform.LookAt(LookAtTarget);
			if(targetDistance > 0.2f)
			{
			 Vector3 direction = waypoints.transform.position - transform.position;
			 Vector3 normalized = direction.normalized;
			 float velocity = speed * Time.deltaTime;
			 // Example: speed 3 and a 0.02-second frame give a 0.06-unit step; any step under 0.4
			 // units ends inside the 0.2 arrival radius and does not jump past it.
			 transform.position = transform.position + (normalized * velocity);
			 }
			 else
			 {
				waypoint1 = false;
				waypoint2 = true;
			 }	
		}
		
		if(waypoint2 ==true)
		{
			LookAtTarget = GameObject.Find("Waypoint2").transform;
			waypoints = GameObject.Find("Waypoint2");
			float targetDistance = Vector3.Distance(waypoints.transform.position, transform.position); // gets distance of the target
			transform.LookAt(LookAtTarget);
			if(targetDistance > 0.2f)
			{
			 Vector3 direction = waypoints.transform.position - transform.position;
			 Vector3 normalized = direction.normalized;
			 float velocity = speed * Time.deltaTime;
			 transform.position = transform.position + (normalized * velocity);
			 }
			 else
			 {
				waypoint2 = false;
				waypoint3 = true;
			 }	
		}
		
		if(waypoint3 ==true)
		{
			LookAtTarget = GameObject.Find("Waypoint3").transform;
			waypoints = GameObject.Find("Waypoint3");
			float targetDistance = Vector3.Distance(waypoints.transform.position, transform.position); // gets distance of the target
			transform.LookAt(LookAtTarget);
			if(targetDistance > 0.2f)
			{
			 Vector3 direction = waypoints.transform.position - transform.position;
			 Vector3 normalized = direction.normalized;
			 float velocity = speed * Time.deltaTime;
			 transform.position = transform.position + (normalized * velocity);
			 }
			 else
			 {
				waypoint3 = false;
				waypoint4 = true;
			 }	
		}
		
		if(waypoint4 ==true)
		{
			LookAtTarget = GameObject.Find("Waypoint4").transform;
			waypoints = GameObject.Find("Waypoint4");
			float targetDistance = Vector3.Distance(waypoints.transform.position, transform.position); // gets distance of the target
			transform.LookAt(LookAtTarget);
			if(targetDistance > 0.2f)
			{
			 Vector3 direction = waypoints.transform.position - transform.position;
			 Vector3 normalized = direction.normalized;
			 float velocity = speed * Time.deltaTime;
			 transform.position = transform.position + (normalized * velocity);
			 }
			 else
			 {
				// Destroying the game object ends both walking and moaning.
				Destroy(this.gameObject);
			 }	
		}
		
	} //Update
} //Zombie1
