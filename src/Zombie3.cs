/*
 * Walks the attached object through nine waypoints found by name, Waypoint111 to Waypoint999, in
 * order, and destroys it once it stands within 0.2 units of the ninth. Update does two independent
 * jobs every frame: a moan countdown driven by the player's distance, and one movement step for
 * whichever waypoint flag is currently true. The nine booleans form a one-hot state machine. Only
 * the arrival branch of a block changes them, clearing its own flag and setting the next. The
 * player reference comes from Start via the Player tag, and the moan needs an AudioSource on the
 * same object.
 */
using UnityEngine;

[System.Serializable]
public class Zombie3 : MonoBehaviour {

	/// <summary>
	/// Reassigned from GameObject.Find at the start of every active block, so it names the current
	/// target rather than keeping any earlier value.
	/// </summary>
	[HideInInspector]
	public GameObject waypoints;
	[HideInInspector]
	public Transform LookAtTarget;
	
	/// <summary>
	/// Starting state: waypoint1 alone is true. Clearing one flag and setting the next in the same
	/// branch keeps a single flag true along the way.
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
	/// Seconds left before the next moan; it counts down only while the player is within 8 units.
	/// </summary>
	[HideInInspector]
	public float timer = 0.1F;
	[HideInInspector]
	public float timer2 = 0.1F;
	public AudioClip moan;
	
	/// <summary>
	/// Movement in units per second along the straight line to the current waypoint.
	/// </summary>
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
		// Measured pivot to pivot in three dimensions, so height differences count toward the
		// 8-unit threshold.
		float distance = Vector3.Distance(player.transform.position, this.transform.position);
		if(distance <= 8)
		{
			timer = timer - Time.deltaTime;
		}
		else
		{
			// Out of range the countdown snaps back to 0.1 s, so the moan is not saved up: walking
			// away for one frame and returning restarts the short delay.
			timer = 0.1F;
		}
		if(timer <= 0)
		{
			// PlayOneShot lets a new moan overlap one still playing on the same AudioSource.
			GetComponent<AudioSource>().PlayOneShot (moan);
			// Sets the gap between moans: with the player standing in range, moans come at 0.1 s
			// and then roughly every 14 s.
			timer = 14;
		}
		// Because each block is a plain if, a flag set by one block's arrival is seen by the next
		// block in the same Update, so the object does not idle for a frame at a waypoint.
		if(waypoint1)
		{
			LookAtTarget = GameObject.Find("Waypoint111").transform;
			waypoints = GameObject.Find("Waypoint111");
			var dist = Vector3.Distance(waypoints.transform.position, this.transform.position);
			// LookAt turns the forward axis straight at the waypoint, tilting up or down if the
			// heights differ.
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
				waypoint1 = false;
				waypoint2 = true;
			}
		}
		if(waypoint2)
		{
			LookAtTarget = GameObject.Find("Waypoint222").transform;
			waypoints = GameObject.Find("Waypoint222");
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
			LookAtTarget = GameObject.Find("Waypoint333").transform;
			waypoints = GameObject.Find("Waypoint333");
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
			LookAtTarget = GameObject.Find("Waypoint444").transform;
			waypoints = GameObject.Find("Waypoint444");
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
			LookAtTarget = GameObject.Find("Waypoint555").transform;
			waypoints = GameObject.Find("Waypoint555");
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
			LookAtTarget = GameObject.Find("Waypoint666").transform;
			waypoints = GameObject.Find("Waypoint666");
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
			LookAtTarget = GameObject.Find("Waypoint777").transform;
			waypoints = GameObject.Find("Waypoint777");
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
			LookAtTarget = GameObject.Find("Waypoint888").transform;
			waypoints = GameObject.Find("Waypoint888");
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
			LookAtTarget = GameObject.Find("Waypoint999").transform;
			waypoints = GameObject.Find("Waypoint999");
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
				// Only the ninth waypoint destroys the object; every earlier arrival hands over to
				// the next flag instead.
				Destroy(this.gameObject);
			}
		}
	}
}
