/*
 * Guides the attached object along nine named waypoints, Waypoint1111 through Waypoint9999, and
 * removes it from the scene at the last one. Every frame, Update first handles sound: it counts a
 * timer down while the player is within 8 units and plays the moan clip once the timer reaches
 * zero. It then advances the walk through a sequence of flag-guarded blocks. The block whose flag
 * is true looks up its waypoint by name, faces it and steps toward it, and on arrival passes the
 * flag on. Update needs both the Player-tagged object found in Start and an AudioSource on this
 * object.
 */
using UnityEngine;

[System.Serializable]
public class Zombie4 : MonoBehaviour {

	/// <summary>
	/// Current waypoint object, looked up again by name each frame, so renaming or deactivating a
	/// waypoint in the scene breaks the lookup.
	/// </summary>
	[HideInInspector]
	public GameObject waypoints;
	/// <summary>
	/// Transform of the same waypoint, passed to LookAt to turn the object toward it.
	/// </summary>
	[HideInInspector]
	public Transform LookAtTarget;
	
	/// <summary>
	/// The walk state; waypoint1 is the only flag true at start.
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
	public bool waypoint5;
	[HideInInspector]
	public bool waypoint6;
	[HideInInspector]
	public bool waypoint7;
	[HideInInspector]
	public bool waypoint8;
	[HideInInspector]
	public bool waypoint9;
	
	[HideInInspector]
	public GameObject player;
	
	/// <summary>
	/// Countdown to the next moan in seconds; its 0.1 start means the player hears the first moan
	/// almost as soon as they come within 8 units.
	/// </summary>
	[HideInInspector]
	public float timer = 0.1F;
	[HideInInspector]
	public float timer2 = 0.1F;
	public AudioClip moan;
	
	/// <summary>
	/// Distance covered per second toward the active waypoint.
	/// </summary>
	public float speed = 3;
	
	
	
	//------------------
	//Start
	//------------------
	
	public virtual void  Start (){
		// Cached once; Update measures distance against this object on every frame.
		player = GameObject.FindGameObjectWithTag("Player");
	}
	
	//------------------
	//Update
	//------------------
	
	public virtual void  Update (){
		float distance = Vector3.Distance(player.transform.position, this.transform.position);
		if(distance <= 8)
		{
			// Subtracts the frame time, so the countdown runs in real seconds regardless of frame
			// rate.
			timer = timer - Time.deltaTime;
		}
		else
		{
			timer = 0.1F;
		}
		if(timer <= 0)
		{
			GetComponent<AudioSource>().PlayOneShot (moan);
			// A 20 s pause between moans: a player who stays in range for 45 s hears moans at
			// about 0.1 s, 20.1 s and 40.1 s.
			timer = 20;
		}
		// Only a block with a true flag runs its movement; a block switched on earlier in this
		// Update also runs before the frame ends.
		if(waypoint1)
		{
			LookAtTarget = GameObject.Find("Waypoint1111").transform;
			waypoints = GameObject.Find("Waypoint1111");
			var dist = Vector3.Distance(waypoints.transform.position, this.transform.position);
			transform.LookAt(LookAtTarget);
			
			//zombie stopping
			if(dist > 0.2F)
			{
				// Vector from here to the waypoint, turned into a unit direction so the remaining
				// distance does not scale the speed.
				Vector3 direction = waypoints.transform.position - this.transform.position;
				direction.Normalize();
				
				// Step length for this frame; at speed 3 and 0.02 s it is 0.06 units.
				var tempSpeed = speed * Time.deltaTime;
				transform.position = transform.position + (direction * tempSpeed);
			}
			else
			{
				// Within 0.2 units the object counts as arrived; the flag passes to waypoint2
				// without any further movement in this block.
				waypoint1 = false;
				waypoint2 = true;
			}
		}
		if(waypoint2)
		{
			LookAtTarget = GameObject.Find("Waypoint2222").transform;
			waypoints = GameObject.Find("Waypoint2222");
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
			LookAtTarget = GameObject.Find("Waypoint3333").transform;
			waypoints = GameObject.Find("Waypoint3333");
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
			LookAtTarget = GameObject.Find("Waypoint4444").transform;
			waypoints = GameObject.Find("Waypoint4444");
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
				waypoint4 = false;
				waypoint5 = true;
			}
		}
		if(waypoint5)
		{
			LookAtTarget = GameObject.Find("Waypoint5555").transform;
			waypoints = GameObject.Find("Waypoint5555");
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
				waypoint5 = false;
				waypoint6 = true;
			}
		}
		if(waypoint6)
		{
			LookAtTarget = GameObject.Find("Waypoint6666").transform;
			waypoints = GameObject.Find("Waypoint6666");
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
				waypoint6 = false;
				waypoint7 = true;
			}
		}
		if(waypoint7)
		{
			LookAtTarget = GameObject.Find("Waypoint7777").transform;
			waypoints = GameObject.Find("Waypoint7777");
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
				waypoint7 = false;
				waypoint8 = true;
			}
		}
		if(waypoint8)
		{
			LookAtTarget = GameObject.Find("Waypoint8888").transform;
			waypoints = GameObject.Find("Waypoint8888");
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
				waypoint8 = false;
				waypoint9 = true;
			}
		}
		if(waypoint9)
		{
			LookAtTarget = GameObject.Find("Waypoint9999").transform;
			waypoints = GameObject.Find("Waypoint9999");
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
				// Final waypoint reached; the object is removed instead of another flag being set,
				// and the removal takes effect at the end of the frame.
				Destroy(this.gameObject);
			}
		}
	}
}
