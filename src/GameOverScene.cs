/*
 * Counts time from scene start and, from 4 seconds on, requests the MainMenu scene on every frame.
 */
using UnityEngine;

[System.Serializable]
public class GameOverScene : MonoBehaviour {

	[HideInInspector]
	public  float timer =0;
	
	public virtual void Start ()
	{	
	} //Start
	
	public virtual void Update ()
	{
		timer += Time.deltaTime;
		
		if(timer >= 4)
			Application.LoadLevel("MainMenu");
		
	} //Update
} //GameOverScene
