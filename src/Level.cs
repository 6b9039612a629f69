/*
 * Holds level state that RayCast writes: addInt counts collected items, and ruby, blade, compass
 * and book each turn false when that item is picked up. Start hides the cursor, looks up the
 * Player-tagged object and blanks gui.
 */
using UnityEngine;

[System.Serializable]
public class Level : MonoBehaviour {

	[System.NonSerialized]
	public static float timeScale;
	public  GameObject player;
	public  GameObject mouseLook;
	public  GameObject hand;
	public  GUIText gui;
	public  bool check = false;
	[HideInInspector]
	public  int addInt;
	[HideInInspector]
	public  bool speech = true;
	public  float timer;
	public  GUIText guiSpeech;
	public  GUIText guiRuby;
	public  GUIText guiBlade;
	public  GUIText guiCompass;
	public  GUIText guiBook;
	[HideInInspector]
	public  bool ruby = true;
	[HideInInspector]
	public  bool blade = true;
	[HideInInspector]
	public  bool compass = true;
	[HideInInspector]
	public  bool book = true;
	public  bool checkSpeech = true;
	
	public virtual void Start ()
	{
		Screen.showCursor = false;
		player = GameObject.FindGameObjectWithTag("Player"); // all players must have a PLAYER tag!
		check = false;
		gui.text = " ";	
	} //Start
} //Level
