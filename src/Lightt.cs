/*
 * Keeps the attached light off until Candle sets check, then lights it until 100 seconds of
 * accumulated time pass and turns it off again.
 */
using UnityEngine;

[System.Serializable]
public class Lightt : MonoBehaviour {

	[HideInInspector]
	public  bool check =false;
	[HideInInspector]
	public  float timer =0;

	public virtual void Start ()
	{
		this.light.enabled = false;
	} //Start

	public virtual void Update ()
	{
		if(check == true)
		{
			this.light.enabled = true;
			timer += Time.deltaTime;
		}
		
		if(timer >= 100)
		{
			check = false;
			timer = 0;
			this.light.enabled = false;
		}
	} //Update
} //Lightt
