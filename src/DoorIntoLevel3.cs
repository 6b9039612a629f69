/*
 * Door that shows an Enter button once the player is within 3 units and reacts to E: it loads the
 * Won scene if check2 has been set, which RayCast does when the Key is taken, and otherwise shows
 * a key hint for 3 seconds.
 */
using UnityEngine;

[System.Serializable]
public class DoorIntoLevel3 : MonoBehaviour {

	[HideInInspector]
	public  GameObject player;
	[HideInInspector]
	public  bool check =false;
	[HideInInspector]
	public  bool check2 =false;
	[HideInInspector]
	public  bool count =false;
	[HideInInspector]
	public  float timer =0;
	public  GUIText gui;
	
	public virtual void Start ()
	{
		Screen.showCursor = true;
		player = GameObject.FindGameObjectWithTag("Player"); // all players must have a PLAYER tag!
	} //Start
	
	public virtual void Update ()
	{
		float distance = Vector3.Distance(player.transform.position, transform.position); // gets distance of the player
		if(distance<=3)
		{
			check = true;
			if(Input.GetButtonDown("E"))
			{
				count = true;
				if(check2 == true)
					Application.LoadLevel("Won");
			}
		}
		else
			check = false;


		// Each E press near the door sets count and starts the hint timer; the text stays while
		// timer is positive and is blanked at 3 seconds, which also resets count.
		if( count == true)
			timer += Time.deltaTime;
		
		if(timer>0)
			gui.text = "I need to find a Key";

		if(timer>=3)
		{
			gui.text = " ";
			timer=0;
			count = false;
		}
		
	} //Update
	
	public virtual void OnGUI ()
	{
		if (check == true)
		{
			if  (GUI.Button (new Rect (400,550,150,35),("Enter")))
			{
			}
		}
	} //OnGUI
} //DoorIntoLevel3
