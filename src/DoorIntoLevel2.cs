using UnityEngine;

[System.Serializable]
public class DoorIntoLevel2 : MonoBehaviour {

	public  GameObject player;
	public  bool door;
	public  bool check =false;
	
	public virtual void Start ()
	{
		player = GameObject.FindGameObjectWithTag("Player"); // all players must have a PLAYER tag!
	} //Start
	
	public virtual void Update ()
	{
		// Throws if no object tagged Player exists, since Start leaves player null.
		float distance = Vector3.Distance(player.transform.position, transform.position); // gets distance of the player
		// The prompt shows and E loads Level2 only within 3 units and only while door is true.
		if((distance<=3)&&(door == true))
		{
			check = true;
			if(Input.GetButtonDown("E"))
				Application.LoadLevel("Level2");
		}
		else
			check = false;
	} //Update
	
	public virtual void OnGUI ()
	{
		// The button has no action; it only labels the prompt, and E is what loads the level.
		if (check == true)
		{
			if  (GUI.Button (new Rect (400,550,150,35),("Enter")))
			{
			}
		}
	} //OnGUI
} //DoorIntoLevel2
