/*
 * Loops the assigned clip on this object's AudioSource while W is held, starting on key press and
 * stopping on release.
 */
using UnityEngine;

[System.Serializable]
public class FootSteps : MonoBehaviour {

	public  AudioClip footsteps;
	
	public virtual void Start ()
	{
		audio.clip = footsteps;
		audio.loop = true;
	} //Start
	
	public virtual void Update ()
	{
		if(Input.GetKeyDown (KeyCode.W))
			audio.Play ();
		else if(Input.GetKeyUp (KeyCode.W))
			audio.Stop ();
		
		if(Input.GetButtonDown("W"))
			audio.Play ();
	} //Update
} //FootSteps
