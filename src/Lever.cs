/*
 * When RayCast sets check, enables gravity on the rigidbody and, once a second has accumulated,
 * plays clip once at the lever's position; the large negative timer keeps it from reaching 1
 * again.
 */
using UnityEngine;

[System.Serializable]
public class Lever : MonoBehaviour {

	[HideInInspector]
	public  bool check =false;
	[HideInInspector]
	public  bool check2 =false;
	public  AudioClip clip;
	[HideInInspector]
	public  float timer =0;
	
	public virtual void Start ()
	{
	} //Start
	
	public virtual void Update ()
	{
		if(check ==true)
		{
			rigidbody.useGravity = true;
			timer += Time.deltaTime;
		}
		
		if(timer>=1)
			check2 = true;
		
		if(check2 ==true)
		{
			AudioSource.PlayClipAtPoint(clip, transform.position);
			check2 = false;
			timer =  -9999999999;
		}
		
		
	} //Update

} //Lever
