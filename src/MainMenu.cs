/*
 * Immediate-mode menu drawn on every OnGUI call: while menu is true the main buttons show, and
 * Controls, Credits or Latest Updates sets that page's flag; the page block then clears menu, so
 * only that page shows until its Back button sets menu again.
 */
using UnityEngine;

[System.Serializable]
public class MainMenu : MonoBehaviour {

	public  bool controls = false;
	public  bool credits = false;
	public  bool updates = false;
	public  bool menu = true;
	
	
	public virtual void Start ()
	{
		Screen.showCursor = true;
	} //Start
	
	public virtual void Update ()
	{
		
	} //Update
	
	public virtual void OnGUI ()
	{
		if (menu == true)
		{
			// Start Game loads Level1 and Exit Game calls Application.Quit; the other three
			// buttons only switch pages.
			if  (GUI.Button (new Rect (400,240,200,35),("Start Game")))
			{
				Application.LoadLevel("Level1");
			}	
			if  (GUI.Button (new Rect (400,300,200,35),("Latest Updates")))
			{
				updates = true;
			}	
			if  (GUI.Button (new Rect (400,360,200,35),("Controls")))
			{
				controls = true;
			}	
			if  (GUI.Button (new Rect (400,420,200,35),("Credits")))
			{
				credits = true;
			}	
			if  (GUI.Button (new Rect (400,480,200,35),("Exit Game")))
			{
				Application.Quit();
			}	
		}
		
		// The page flags are checked after the main block within the same call, so a page already
		// draws in the call where its button was clicked, on top of the main buttons; from the
		// next call on, menu is false.
		if (controls == true)
		{
			menu = false;
			// These buttons have empty handlers and serve only as labels listing the controls.
			if  (GUI.Button (new Rect (400,100,200,35),("E = use")))
			{
			}	
			if  (GUI.Button (new Rect (400,160,200,35),("Q = map")))
			{
			}	
			if  (GUI.Button (new Rect (400,220,200,35),("W,A,S,D = moving")))
			{
			}	
			if  (GUI.Button (new Rect (400,280,200,35),("F = turn Off/On Lantern")))
			{
			}	
			if  (GUI.Button (new Rect (400,500,200,35),("Back to Menu")))
			{
				controls = false;
				menu = true;
			}

		}
		
		if (credits == true)
		{
			menu = false;
			if  (GUI.Button (new Rect (400,100,200,35),("Jaldenix")))
			{
			}	
			if  (GUI.Button (new Rect (400,500,200,35),("Back to Menu")))
			{
				credits = false;
				menu = true;
			}	
		}
		
		if (updates == true)
		{
			menu = false;
			// Buttons on this page are used only as lines of text.
			if  (GUI.Button (new Rect (30,100,900,35),("Version: 0.0.1 (4/1/2013)")))
			{
			}	
			if  (GUI.Button (new Rect (400,140,200,35),("- Level 1 created")))
			{
			}	
			if  (GUI.Button (new Rect (30,200,900,35),("Version: 0.0.2.1 (4/18/2013")))
			{
			}	
			if  (GUI.Button (new Rect (400,240,200,35),("- Level 2 added")))
			{
			}	
			if  (GUI.Button (new Rect (330,280,370,35),("- Oil Position Fixed, You can not longer skip starting speech")))
			{
			}	
			if  (GUI.Button (new Rect (400,500,200,35),("Back to Menu")))
			{
				updates = false;
				menu = true;
			}	
		}
	} //OnGUI
} //MainMenu
