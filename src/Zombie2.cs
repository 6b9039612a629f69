/*
 * Moves the object it is attached to along a fixed chain of six scene objects found by name,
 * Waypoint11 through Waypoint66, and destroys it on reaching the last. Each frame, Update first
 * runs a moan timer that plays the moan clip through the object's AudioSource while the player is
 * within 8 units. It then runs one movement step for whichever waypoint flag is set. The six
 * booleans act as a single state: arriving within 0.2 units of a waypoint clears its flag and sets
 * the next. Start must find an object tagged Player before Update can measure distances.
 */
using UnityEngine;

[System.Serializable]
public class Zombie2 : MonoBehaviour {

	/// <summary>
	/// Holds the waypoint being walked to; Update overwrites it by name lookup on every frame, so a
	/// value set elsewhere does not persist.
	/// </summary>
	[HideInInspector]
	public GameObject waypoints;
	[HideInInspector]
	public Transform LookAtTarget;
	
	/// <summary>
	/// Only waypoint1 starts true, so the walk begins at Waypoint11; each arrival hands the true
	/// value on to the next flag.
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
	public GameObject player;
	
	/// <summary>
	/// Counts down in seconds while the player is within 8 units; the 0.1 start gives the first
	/// moan about 0.1 s after the player comes in range.
	/// </summary>
	[HideInInspector]
	public float timer = 0.1F;
	[HideInInspector]
	public float timer2 = 0.1F;
	public AudioClip moan;
	
	/// <summary>
	/// Units per second; scaled by Time.deltaTime so the pace does not depend on frame rate.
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
		// Relies on player from Start; if no object carries the Player tag, FindGameObjectWithTag
		// returned null and this access throws.
		float distance = Vector3.Distance(player.transform.position, this.transform.position);
		if(distance <= 8)
		{
			timer = timer - Time.deltaTime;
		}
		else
		{
			// Leaving range resets the countdown, so re-entering moans again after 0.1 s instead
			// of waiting out the rest of the 14 s.
			timer = 0.1F;
		}
		if(timer <= 0)
		{
			GetComponent<AudioSource>().PlayOneShot (moan);
			// Waits 14 s before the next moan while the player stays within range; at 60 frames
			// per second that is about 840 frames.
			timer = 14;
		}
		// These blocks are separate ifs, not else-ifs, so when a waypoint is reached the next
		// block starts moving toward the following waypoint in the same frame.
		if(waypoint1)
		{
			// GameObject.Find searches active scene objects every frame; if Waypoint11 is missing
			// or inactive it returns null and the transform access throws.
			LookAtTarget = GameObject.Find("Waypoint11").transform;
			waypoints = GameObject.Find("Waypoint11");
			var dist = Vector3.Distance(waypoints.transform.position, this.transform.position);
			transform.LookAt(LookAtTarget);
			
			//zombie stopping
			if(dist > 0.2F)
			{
				// Normalizing makes the step length depend only on speed and frame time: with
				// speed 3 and a 0.02 s frame the object moves 0.06 units, well inside the 0.2
				// arrival radius.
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
			LookAtTarget = GameObject.Find("Waypoint22").transform;
			waypoints = GameObject.Find("Waypoint22");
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
			LookAtTarget = GameObject.Find("Waypoint33").transform;
			waypoints = GameObject.Find("Waypoint33");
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
			LookAtTarget = GameObject.Find("Waypoint44").transform;
			waypoints = GameObject.Find("Waypoint44");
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
			LookAtTarget = GameObject.Find("Waypoint55").transform;
			waypoints = GameObject.Find("Waypoint55");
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
			LookAtTarget = GameObject.Find("Waypoint66").transform;
			waypoints = GameObject.Find("Waypoint66");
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
				// Reaching Waypoint66 ends the walk; Unity removes the object at the end of the
				// frame.
				Destroy(this.gameObject);
			}
		}
	}
}
