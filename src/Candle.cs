/*
 * While check3 is set, keeps the light and flame objects active and flags their Lightt and Flame
 * components every frame; after 10 seconds of accumulated time it clears itself and deactivates
 * both objects.
 */
using UnityEngine;

[System.Serializable]
public class Candle : MonoBehaviour {

	[HideInInspector]
	public  bool check3 =false;
	[HideInInspector]
	public  float timer =0;
	public  GameObject lightt;
	public  GameObject flame;

	public virtual void Update ()
	{
		if(check3 ==true)
		{
			lightt.active = true;
			flame.active = true;
			lightt.GetComponent<Lightt>().check = true;
			flame.GetComponent<Flame>().check = true;
			timer += Time.deltaTime;
		}
		
		if(timer >= 10)
		{
			check3 = false;
			timer = 0;
			lightt.active = false;
			flame.active = false;
		}
	} //Update
} //Candle
