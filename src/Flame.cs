/*
 * Starts with no particle emission; once Candle sets check, emits 40 particles per second until
 * 100 seconds of accumulated time pass, then stops and clears itself.
 */
using UnityEngine;

[System.Serializable]
public class Flame : MonoBehaviour {

	[HideInInspector]
	public  bool check =false;
	[HideInInspector]
	public  float timer =0;

	public virtual void Start ()
	{
		this.particleSystem.emissionRate = 0;
	} //Start

	public virtual void Update ()
	{
		if(check == true)
		{
			this.particleSystem.emissionRate = 40;
			timer += Time.deltaTime;
			Debug.Log("KOKOT");
		}
		
		if(timer >= 100)
		{
			this.particleSystem.emissionRate = 0;
			check = false;
			timer = 0;
		}
	} //Update
} //Flame
