/*
 * Shows the remaining oil in gui and, while the lantern is toggled on with F, subtracts one oil
 * every oilRate seconds; at zero oil the light's intensity is 0, otherwise 0.57.
 */
using UnityEngine;

[System.Serializable]
public class Lantern : MonoBehaviour {

	[HideInInspector]
	public  float timer =0;
	[HideInInspector]
	public  bool check =false;
	public  float  oilRate =0;
	public  int  oil =20;
	public  GUIText gui;
	[HideInInspector]
	public  bool latern = true;
	public  GameObject laternLight;
	private  bool  on =false;

	public virtual void Start ()
	{
		
	} //Start
	
	public virtual void Update ()
	{
		gui.text = "Oil: "+oil;
		timer += Time.deltaTime;
		
		// check is updated at the end of Update, so this uses the previous frame's on state; timer
		// keeps running while off, so one unit may be taken as soon as the lantern is switched on.
		if((timer >= oilRate)&&(check ==true))
		{
			oil -= 1;
			timer = 0;
		}
		
		if(oil <=0)
		{
			laternLight.light.intensity =0;
			oil = 0;
		}
		else
			laternLight.light.intensity =0.57f;
		
		if(Input.GetButtonDown("F"))
			latern = !latern;
		
		if(latern ==true)
			laternLight.active = true;
		if(latern ==false)
			laternLight.active = false;
		
		if(latern ==true)
			check = true;
		if(latern ==false)
			check = false;
	} //Update
} //Lantern
