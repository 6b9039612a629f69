// The example's levels, built in code from the game's own scripts, with placeholders for art (a clip is a name).
using UnityEngine;

public static class Levels
{
	/// <summary>
	/// Each entry maps a level name to a builder that Engine.Load runs after emptying the level.
	/// Every GameObject made in a builder joins the level through its constructor. Keys are
	/// overwritten, so calling this on every Game.Start is harmless.
	/// </summary>
	public static void Register()
	{
		Engine.levels["MainMenu"] = () => new GameObject("MainMenu").AddComponent<MainMenu>();
		Engine.levels["Level1"] = Level1;
		Engine.levels["Level2"] = Level2;
		Engine.levels["GameOverScene"] = () => new GameObject("GameOverScene").AddComponent<GameOverScene>();
		// Won builds nothing: loading it leaves an empty level, so later frames run no scripts.
		Engine.levels["Won"] = () => { };
	}

	static void Level1()
	{
		PlayerRig();
		var oil = Make("Oil", 0, 0, 0);
		oil.tag = "Oil";
		oil.AddComponent<Oil>();
		// Engine.Prefab takes the oil back out of the level, so it neither runs nor is hit by the
		// ray; it stays only as the template that Instantiate copies, tag and components included.
		Pickup("OilSpawn", 10).AddComponent<OilSpawn>().oil = Engine.Prefab(oil);
		var candle = Pickup("Candle", 20).AddComponent<Candle>();
		candle.lightt = Make("CandleLight", 0, 0.5f, 0, candle.gameObject);
		candle.lightt.AddComponent<Light>();
		candle.lightt.AddComponent<Lightt>();
		// An inactive child is not activeInHierarchy, so its scripts get no Start or Update and
		// the ray skips it until something sets it active.
		candle.lightt.active = false;
		candle.flame = Make("CandleFlame", 0, 0.5f, 0, candle.gameObject);
		candle.flame.AddComponent<ParticleSystem>();
		candle.flame.AddComponent<Flame>();
		candle.flame.active = false;
		Pickup("Map", 30);
		Pickup("Ruby", 40);
		Pickup("Compass", 50);
		Pickup("Blade", 60);
		Pickup("Book1", 70);
		Make("Door", 0, 0, -10).AddComponent<DoorIntoLevel2>().door = true;
		var wall = Make("Wall", -10, 1, 10);
		wall.AddComponent<Renderer>();
		wall.AddComponent<Collider>();
		var phasing = wall.AddComponent<Wall>();
		phasing.SpawnStartTime = 5;
		phasing.SpawnEndTime = 10;
		Zombie("Zombie1", -40, 30).AddComponent<Zombie1>().moan = Clip("moan");
		// Waypoint1..Waypoint4 start from the zombie's own spot: Waypoint1 lies at (-32, 0, 34),
		// about 8.94 units away, which the walker test measures against.
		Route(1, 4, -40, 30);
		var spawn = Make("ZombieSpawn", -40, 0, 30).AddComponent<ZombieSpawn>();
		spawn.zombieSpawn = 30;
		spawn.zombie = Zombie("Zombie", 0, 0);
		spawn.zombie.AddComponent<Zombie1>().moan = Clip("moan");
		// The prefab leaves the level only after its script is added, because Instantiate copies
		// the components present then. It must also leave before the first frame, or its scripts
		// would run in the level too. Instantiate sets the copy's position, so (0, 0, 0) here does
		// not matter.
		Engine.Prefab(spawn.zombie);
		Make("Level", 0, 0, 0).AddComponent<Level>().gui = Text("LevelText");
	}

	static void Level2()
	{
		PlayerRig();
		var lever = Pickup("Lever", 10);
		lever.AddComponent<Rigidbody>().useGravity = false;
		lever.AddComponent<Lever>().clip = Clip("lever");
		Pickup("Key", 20).AddComponent<Key>();
		Make("Door", 0, 0, -10).AddComponent<DoorIntoLevel3>().gui = Text("DoorText");
		var spawn = Make("ZombieSpawn2", 40, 0, 40).AddComponent<ZombieSpawn2>();
		spawn.zombie = Zombie("Zombie", 0, 0);
		spawn.zombie.AddComponent<ZombieLevel2>().moan = Clip("moan");
		Engine.Prefab(spawn.zombie);
		Zombie("LeverZombie", 50, 40).AddComponent<ZombieDestroy>();
		Zombie("ZombieLevel2", -40, 30).AddComponent<ZombieLevel2>().moan = Clip("moan");
		Route(1, 4, -40, 30);
		Zombie("Zombie2", -40, 50).AddComponent<Zombie2>().moan = Clip("moan");
		// Each route has its own digit count, so names never clash: Zombie2 gets
		// Waypoint11..Waypoint66, Zombie3 Waypoint111..Waypoint999 and Zombie4
		// Waypoint1111..Waypoint9999.
		Route(2, 6, -40, 50);
		Zombie("Zombie3", -40, 70).AddComponent<Zombie3>().moan = Clip("moan");
		Route(3, 9, -40, 70);
		Zombie("Zombie4", -40, 90).AddComponent<Zombie4>().moan = Clip("moan");
		Route(4, 9, -40, 90);
		var hit = Zombie("HitZombie", 60, 0);
		hit.AddComponent<ZombieScript>().rigidbodies = new[] { Limb("Arm", hit), Limb("Leg", hit) };
		Make("Level", 0, 0, 0).AddComponent<Level>().gui = Text("LevelText");
	}

	/// <summary>The player with heartbeat, footsteps, lantern and map, and the camera that casts the ray.</summary>
	static void PlayerRig()
	{
		var rig = Make("Player", 0, 0, 0);
		rig.tag = "Player";
		rig.AddComponent<AudioSource>();
		rig.AddComponent<player>().sound = Clip("heartbeat");
		rig.AddComponent<FootSteps>().footsteps = Clip("footsteps");
		var lantern = rig.AddComponent<Lantern>();
		lantern.oilRate = 3;
		lantern.gui = Text("OilText");
		lantern.laternLight = Make("LanternLight", 0.3f, 1.5f, 0.3f, rig);
		lantern.laternLight.AddComponent<Light>();
		var map = rig.AddComponent<Map>();
		map.gui = Text("MapText");
		map.map1 = Make("map1", 0, 0, 0, rig);
		map.map1.active = false;
		map.map2 = Make("map2", 0, 0, 0, rig);
		map.map2.active = false;
		// The camera sits 2 above the player, level with every Pickup, so a player at (x, 0, -1.5)
		// looking at (x, 2, 0) looks straight along z into the pickup.
		var camera = Make("Camera", 0, 2, 0, rig);
		camera.AddComponent<RayCast>();
		camera.AddComponent<HeadBobbing>();
	}

	/// <summary>Something the ray finds, at eye height along the x axis.</summary>
	static GameObject Pickup(string name, float x)
	{
		var pickup = Make(name, x, 2, 0);
		pickup.AddComponent<Collider>();
		return pickup;
	}

	static GameObject Zombie(string name, float x, float z)
	{
		var zombie = Make(name, x, 0, z);
		zombie.tag = "Zombie";
		zombie.AddComponent<AudioSource>();
		zombie.AddComponent<Animation>();
		zombie.AddComponent<retard>();
		return zombie;
	}

	/// <summary>Markers "Waypoint1".. (digits 1), "Waypoint11".. (digits 2) and so on, zigzagging away along x.</summary>
	static void Route(int digits, int count, float x, float z)
	{
		// The name repeats digit i, so it stays a digit only for i up to 9, which every call
		// keeps. Odd i add 4 to z: with x -40 and z 30, Waypoint1 is (-32, 0, 34) and Waypoint2 is
		// (-24, 0, 30).
		for (int i = 1; i <= count; i++)
			Make("Waypoint" + new string((char)('0' + i), digits), x + 8 * i, 0, z + 4 * (i % 2));
	}

	static Rigidbody Limb(string name, GameObject body)
	{
		var limb = Make(name, 0, 1, 0, body).AddComponent<Rigidbody>();
		limb.isKinematic = true;
		return limb;
	}

	static GameObject Make(string name, float x, float y, float z, GameObject parent = null)
	{
		var made = new GameObject(name);
		// A null parent leaves the object at the top level; with a parent the coordinates are
		// local, so the world position is the parent's plus these.
		made.transform.parent = parent?.transform;
		made.transform.localPosition = new Vector3(x, y, z);
		return made;
	}

	static GUIText Text(string name) => new GameObject(name).AddComponent<GUIText>();

	/// <summary>
	/// A clip carries only its name, which is what AudioSource prints, as in "Player plays
	/// heartbeat".
	/// </summary>
	static AudioClip Clip(string name) => new AudioClip { name = name };
}
