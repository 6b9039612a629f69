/*
 * Once OilSpawn sets check, deactivates its game object through the legacy active property.
 */
using UnityEngine;

[System.Serializable]
public class Oil : MonoBehaviour {

	[HideInInspector]
	public  bool check =false;
	[HideInInspector]
	public  float timer =0;
	
	public virtual void Start ()
	{
		
	} //Start
	
	public virtual void Update ()
	{
		if(check ==true)
			active = false;

	} //Update
} //Oil
