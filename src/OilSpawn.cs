/*
 * While check is set, flags the nearest Oil-tagged object to disappear if it is close enough, and
 * once timer reaches 20 spawns the oil prefab here and clears check until RayCast sets it again.
 */
using UnityEngine;

[System.Serializable]
public class OilSpawn : MonoBehaviour {

	[HideInInspector]
	public  bool check =true;
	public  float  timer =18;
	public  GameObject oil;
	
	public virtual void Start ()
	{
		check = true;
	} //Start
	
	public virtual void Update ()
	{
		
		if(check ==true)
		{
		GameObject[] othersWithScript = GameObject.FindGameObjectsWithTag("Oil");
		GameObject closestWithScript = null;
		float distance = Mathf.Infinity;
		float distanceToOther;
		
		foreach (GameObject other in othersWithScript)
		{
			distanceToOther = (transform.position - other.transform.position).sqrMagnitude;
			if (distanceToOther < distance)
			{
				distance = distanceToOther;
				closestWithScript = other;
			}
		}
			
		// distance holds a squared length, so 5 means about 2.24 units; with no Oil-tagged objects
		// it stays Infinity and closestWithScript stays null, which this test keeps from being
		// used.
		if(distance<=5)
			closestWithScript.GetComponent<Oil>().check = true;//disappear oil
		} //if
		
		
		// timer starts at 18, so the first spawn comes 2 seconds after start; after that each
		// spawn takes 20 seconds.
		if(check ==true)
		{
			timer += Time.deltaTime;
			if(timer>=20)
			{
				Instantiate (oil, transform.position, transform.rotation);
				timer = 0;
				check = false;
			}
		}
	} //Update
} //OilSpawn
