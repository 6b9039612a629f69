/*
 * Repeats a timed cycle: while elapsed time lies between SpawnStartTime and SpawnEndTime the wall
 * is hidden and its collider is a trigger that can be walked through; otherwise it is visible and
 * solid, and timer restarts at SpawnEndTime.
 */
using UnityEngine;

[System.Serializable]
public class Wall : MonoBehaviour {

	[HideInInspector]
	public  float timer =0;
	public  float SpawnStartTime;
	public  float SpawnEndTime;
	
	public virtual void Start ()
	{

	} //Start
	
	public virtual void Update ()
	{
		timer += Time.deltaTime;
		
		if((timer >= SpawnStartTime)&&(timer <= SpawnEndTime))
		{	
			renderer.enabled = false;
			collider.isTrigger = true;
		}
		else
		{
			renderer.enabled = true;
			collider.isTrigger = false;
		}
		
		
		if(timer >= SpawnEndTime)
			timer = 0;
				
	} //Update
} //Wall
