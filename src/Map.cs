/*
 * Once RayCast sets haveMap, Q toggles map, which shows map1 while check is true, or map2 plus a
 * hint line in gui once check is false; Start resets check to true.
 */
using UnityEngine;

[System.Serializable]
public class Map : MonoBehaviour {

	[HideInInspector]
	public bool map;
	[HideInInspector]
	public bool check = true;
	[HideInInspector]
	public bool haveMap;
	[HideInInspector]
	public GameObject mapObject;
	public GameObject map1;
	public GameObject map2;
	public GUIText gui;
	
	public virtual void Start ()
	{
		check = true;
	} //Start
	
	public virtual void Update ()
	{	
		if(haveMap == true)
		{
			if(Input.GetButtonDown("Q"))
				map = !map;
			
			if((map == true)&&(check == true))
				map1.active = true;
			if((map == false)&&(check == true))
				map1.active = false;
			
			// gui is rewritten on every frame while haveMap is set, which replaces any other text
			// on it.
			if(check == false)
				gui.text = "I remember now, I marked exit to the map";
			else
				gui.text = " ";
			
			if((map == true)&&(check == false))
				map2.active = true;
			if((map == false)&&(check == false))
				map2.active = false;
		} //if
	} //Update
} //Map
