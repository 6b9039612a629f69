/*
 * Casts a 2-unit ray forward from this transform each frame and matches the hit object's name
 * against the interactables; each flag drives an OnGUI label, and E adds oil, lights a candle,
 * takes the map, an item or the key, or pulls the lever.
 */
using UnityEngine;

[System.Serializable]
public class RayCast : MonoBehaviour {

	[HideInInspector]
	public  bool check2 =false;
	[HideInInspector]
	public  bool check =false;
	[HideInInspector]
	public  bool check3 =false;
	[HideInInspector]
	public  bool check4 =false;
	[HideInInspector]
	public  bool check5 =false;
	[HideInInspector]
	public  bool check6 =false;
	[HideInInspector]
	public  bool check7 =false;
	[HideInInspector]
	public  bool check8 =false;
	[HideInInspector]
	public  bool check9 =false;
	[HideInInspector]
	public  float  timer =0;
	[HideInInspector]
	public  float  timer2 =0;
	[HideInInspector]
	public  bool audio2 =false;
	
	public virtual void Start ()
	{
		// timer starts at 18, so oil can be taken 2 seconds after start rather than 20.
		timer = 18;
	} //Start
	
	public virtual void Update ()
	{	
		// Every lookup runs each frame and returns the first active instance; a scene needs each
		// type that an interactable in it touches.
		Lantern lantern = (Lantern)FindObjectOfType(typeof(Lantern));
		Level level = (Level)FindObjectOfType(typeof(Level));
		Map map = (Map)FindObjectOfType(typeof(Map));
		Lever lever = (Lever)FindObjectOfType(typeof(Lever));
		DoorIntoLevel3 doorIntoLevel3 = (DoorIntoLevel3)FindObjectOfType(typeof(DoorIntoLevel3));
		ZombieSpawn2 zombieSpawn2 = (ZombieSpawn2)FindObjectOfType(typeof(ZombieSpawn2));
		ZombieDestroy zombieDestroy = (ZombieDestroy)FindObjectOfType(typeof(ZombieDestroy));
		
		timer += Time.deltaTime;
		
		Vector3 forward = transform.TransformDirection(Vector3.forward);
		RaycastHit hit;
		Debug.DrawRay (transform.position, forward*2.0f, Color.green);
		
		// check2 comes from an earlier frame; if the ray still hits OilSpawn, the block below
		// clears check2 and timer in the same frame, so one E press adds 20 oil.
		if((check2==true)&&(Input.GetButtonDown("E")))
			lantern.oil=lantern.oil+20;
		 
		if((timer>=20)&&(Physics.Raycast(transform.position, forward, out hit, 2.0f))) // raycast experiments
		{
			if(hit.collider.gameObject.name == "OilSpawn")
			{
				check2 = true;
				if(Input.GetButtonDown("E"))
				{
					// Re-arms OilSpawn, which removes the nearby oil object and spawns a new one
					// 20 seconds later.
					hit.collider.gameObject.GetComponent<OilSpawn>().check = true;
					check2 = false;
					timer = 0;
				}
			}
			else
				check2 = false;
		}
		
		// Each block repeats the raycast; a flag is cleared only when the ray hits a differently
		// named object, so it stays set while the ray hits nothing.
		if(Physics.Raycast(transform.position, forward, out hit, 2.0f))
		{
			if(hit.collider.gameObject.name == "Candle")
			{
				check = true;
				if(Input.GetButtonDown("E")) // interactuv button
					hit.collider.gameObject.GetComponent<Candle>().check3 = true;
			}
			else
				check = false;
		}
		
		if(Physics.Raycast(transform.position, forward, out hit, 2.0f))
		{
			if(hit.collider.gameObject.name == "Map")
			{
				check7 = true;
				if(Input.GetButtonDown("E")) // interactuv button
				{
					map.haveMap = true;
					// Sets Map.haveMap, which enables the Q toggle, and deactivates the hit object
					// through the collider's legacy active property.
					hit.collider.active = false;
				}
			}
			else
				check7 = false;
		}
		
		if(Physics.Raycast(transform.position, forward, out hit, 2.0f))
		{
			if(hit.collider.gameObject.name == "Ruby")
			{
				check3 = true;
				if(Input.GetButtonDown("E"))
				{
					// Each collected item clears its Level flag and adds one to addInt.
					level.ruby = false;
					level.addInt = level.addInt+1;
					hit.collider.active = false;
				}
			}
			else	
				check3 = false;
		}
		
		if(Physics.Raycast(transform.position, forward, out hit, 2.0f))
		{
			if(hit.collider.gameObject.name == "Compass")
			{
				check4 = true;
				if(Input.GetButtonDown("E"))
				{
					level.compass = false;
					level.addInt = level.addInt+1;
					hit.collider.active = false;
				}
			}
			else	
				check4 = false;
		}
		
		if(Physics.Raycast(transform.position, forward, out hit, 2.0f))
		{
			if(hit.collider.gameObject.name == "Blade")
			{
				check5 = true;
				if(Input.GetButtonDown("E"))
				{
					level.blade = false;
					level.addInt = level.addInt+1;
					hit.collider.active = false;
				}
			}
			else	
				check5 = false;
		}
		
		if(Physics.Raycast(transform.position, forward, out hit, 2.0f))
		{
			if(hit.collider.gameObject.name == "Book1")
			{
				check6 = true;
				if(Input.GetButtonDown("E"))
				{
					level.book = false;
					level.addInt = level.addInt+1;
					hit.collider.active = false;
				}
			}
			else	
				check6 = false;
		}
		
		bool audio = true;
		if((audio == true)&&(Physics.Raycast(transform.position, forward, out hit, 2.0f)))
		{
			if(hit.collider.gameObject.name == "Lever")
			{
				check8 = true;
				if(Input.GetButtonDown("E"))
				{
					// Drops the lever through Lever and sets check on the ZombieSpawn2 and
					// ZombieDestroy instances.
					lever.check = true;
					zombieSpawn2.check = true;
					zombieDestroy.check = true;
					audio = false;
				}
			}
			else	
				check8 = false;
		}
		
		if(Physics.Raycast(transform.position, forward, out hit, 2.0f))
		{
			if(hit.collider.gameObject.name == "Key")
			{
				check9 = true;
				if(Input.GetButtonDown("E"))
				{	
					// Marks the key as found, so the next E press at DoorIntoLevel3 loads the Won
					// scene.
					doorIntoLevel3.check2 = true;
					hit.collider.active = false;
				}
			}
			else	
				check9 = false;
		}
	} //Update
	
	/// <summary>
	/// All labels share one rectangle, so when several flags are set the later buttons draw over
	/// the earlier ones.
	/// </summary>
	public virtual void OnGUI ()
	{
		if (check2 == true)
		{
			if  (GUI.Button (new Rect (400,550,150,35),("Oil")))
			{
			}
		}
		
		if (check == true)
		{
			if  (GUI.Button (new Rect (400,550,150,35),("Candle")))
			{
			}
		}
		
		if (check3 == true)
		{
			if  (GUI.Button (new Rect (400,550,150,35),("Ruby")))
			{
			}
		}
		
		if (check4 == true)
		{
			if  (GUI.Button (new Rect (400,550,150,35),("Compass")))
			{
			}
		}
		
		if (check5 == true)
		{
			if  (GUI.Button (new Rect (400,550,150,35),("Blade")))
			{
			}
		}
		
		if (check6 == true)
		{
			if  (GUI.Button (new Rect (400,550,150,35),("Book")))
			{
			}
		}
		
		if (check7 == true)
		{
			if  (GUI.Button (new Rect (400,550,150,35),("Map")))
			{
			}
		}
		
		if (check8 == true)
		{
			if  (GUI.Button (new Rect (400,550,150,35),("Lever")))
			{
			}
		}
		
		if (check9 == true)
		{
			if  (GUI.Button (new Rect (400,550,150,35),("Key")))
			{
			}
		}
	} //OnGUI
} //RayCast
