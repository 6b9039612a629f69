/*
 * Plays the example's levels through Game.Start and Game.Run, as a person at the console would,
 * and checks both the printed lines and the state of objects in Engine.objects. Play sends the
 * console to a fresh StringWriter and restarts the given level, which empties the old one. Run
 * types more commands into the same level and returns only what they added, so it relies on a Play
 * having run first. At 60 frames a second, wait times are picked to land just before and just
 * after an expected moment.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// The engine is one static world: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>One test for each job of shared/JOBS.md, played through the example's levels with typed commands.</summary>
public class JobTests
{
	static StringWriter output;

	/// <summary>Starts the level, types the commands and returns what was printed.</summary>
	public static string Play(string level, params string[] commands)
	{
		output = new StringWriter();
		Console.SetOut(output);
		Game.Start(level);
		Run(commands);
		return output.ToString();
	}

	/// <summary>Types the commands and returns what they printed.</summary>
	public static string Run(params string[] commands)
	{
		// The writer's length before the commands marks where their output starts.
		int start = output.GetStringBuilder().Length;
		foreach (var command in commands)
			Game.Run(command);
		return output.ToString().Substring(start);
	}

	/// <summary>
	/// Counts whole lines equal to line, with the optional \r allowing Windows line ends; a line
	/// with more text after it does not count.
	/// </summary>
	static int Count(string text, string line) => Regex.Matches(text, "^" + Regex.Escape(line) + "\r?$", RegexOptions.Multiline).Count;

	/// <summary>
	/// First throws if no object has the name. Inactive objects are found too, so a test can check
	/// that something was hidden.
	/// </summary>
	static GameObject Object(string name) => Engine.objects.First(o => o.name == name);

	[Fact]
	public void MainMenuButtonsShowTheirPagesStartAndQuit()
	{
		const string menu = "buttons: Start Game | Latest Updates | Controls | Credits | Exit Game";
		var shown = Play("MainMenu", "click Controls", "click Back to Menu", "click Credits", "click Back to Menu", "click Latest Updates", "click Back to Menu");
		// Buttons are printed only when they change, so the menu line appears once at the start
		// and once after each of the three Back to Menu clicks.
		Assert.Equal(4, Count(shown, menu));
		Assert.Equal(1, Count(shown, "buttons: E = use | Q = map | W,A,S,D = moving | F = turn Off/On Lantern | Back to Menu"));
		Assert.Equal(1, Count(shown, "buttons: Jaldenix | Back to Menu"));
		Assert.Contains("buttons: Version: 0.0.1 (4/1/2013) |", shown);
		Assert.Equal(1, Count(Run("click Start Game"), "loaded Level1"));
		Assert.Equal(1, Count(Play("MainMenu", "click Exit Game"), "quit"));
		Assert.True(Engine.quit);
	}

	[Fact]
	public void LevelStartHidesTheCursorClearsItsTextAndFindsThePlayer()
	{
		Play("Level2");
		var level = Object("Level").GetComponent<Level>();
		Assert.False(Screen.showCursor);
		Assert.Equal(" ", level.gui.text);
		Assert.Same(GameObject.FindGameObjectWithTag("Player"), level.player);
	}

	[Fact]
	public void LanternBurnsOilWhileLitAndGoesDarkWhenEmpty()
	{
		var shown = Play("Level1", "wait 3.1");
		Assert.Contains("OilText reads \"Oil: 20\"\n", shown);
		Assert.Contains("OilText reads \"Oil: 19\"\n", shown);
		var light = Object("LanternLight");
		shown = Run("press F", "wait 6");
		Assert.False(light.active);
		Assert.DoesNotContain("Oil: 18", shown);
		Run("press F", "wait 60");
		Assert.True(light.active);
		Assert.Equal("Oil: 0", Object("OilText").GetComponent<GUIText>().text);
		Assert.Equal(0, light.light.intensity);
	}

	[Fact]
	public void OilSpawnAddsOilOnceAndRespawnsItsPickup()
	{
		// From (10, 0, -1.5) the camera is at (10, 2, -1.5). Looking at (10, 2, 0), the ray runs
		// along +z and enters the unit box around the pickup at z -0.5, one unit away.
		var shown = Play("Level1", "goto 10 0 -1.5", "look 10 2 0", "wait 2", "press E", "wait 0.1");
		Assert.Contains("instantiated Oil(Clone) at (10, 2, 0)\nbuttons: Oil\n", shown);
		Assert.Contains("OilText reads \"Oil: 40\"\n", shown);
		Assert.False(Object("Oil(Clone)").active);
		var lantern = Object("Player").GetComponent<Lantern>();
		int oil = lantern.oil;
		shown = Run("wait 1", "press E", "wait 17");
		Assert.True(lantern.oil < oil);
		Assert.DoesNotContain("instantiated", shown);
		Assert.Equal(1, Count(Run("wait 2"), "instantiated Oil(Clone) at (10, 2, 0)"));
	}

	[Fact]
	public void CandleLightsForTenSeconds()
	{
		var shown = Play("Level1", "goto 20 0 -1.5", "look 20 2 0", "press E", "wait 0.1");
		Assert.Contains("buttons: Candle\n", shown);
		Assert.True(Object("CandleLight").activeInHierarchy && Object("CandleLight").light.enabled);
		Assert.True(Object("CandleFlame").activeInHierarchy);
		Assert.Equal(40, Object("CandleFlame").GetComponent<ParticleSystem>().emissionRate);
		Run("wait 10");
		Assert.False(Object("CandleLight").active);
		Assert.False(Object("CandleFlame").active);
	}

	[Fact]
	public void MapIsTakenAndQTogglesIt()
	{
		var shown = Play("Level1", "goto 30 0 -1.5", "look 30 2 0", "press E");
		Assert.Contains("buttons: Map\n", shown);
		Assert.False(Object("Map").active);
		Run("press Q");
		Assert.True(Object("map1").active);
		Run("press Q");
		Assert.False(Object("map1").active);
	}

	[Fact]
	public void TreasuresAreTakenAndCounted()
	{
		Play("Level1");
		// Book1's prompt is only Book, so each object's name and its prompt are listed apart.
		foreach (var (name, x, prompt) in new[] { ("Ruby", 40, "Ruby"), ("Compass", 50, "Compass"), ("Blade", 60, "Blade"), ("Book1", 70, "Book") })
		{
			Assert.Contains("buttons: " + prompt + "\n", Run($"goto {x} 0 -1.5", $"look {x} 2 0", "press E"));
			Assert.False(Object(name).active);
		}
		var level = Object("Level").GetComponent<Level>();
		Assert.False(level.ruby || level.compass || level.blade || level.book);
		Assert.Equal(4, level.addInt);
	}

	[Fact]
	public void LeverDropsPlaysOnceAndMovesTheZombies()
	{
		var shown = Play("Level2", "goto 10 0 -1.5", "look 10 2 0", "press E");
		// Destroy takes effect only at a frame's end, so the destroyed lines follow the
		// instantiation in the frame of the press.
		Assert.Contains("buttons: Lever\ninstantiated Zombie(Clone) at (40, 0, 40)\ndestroyed ZombieSpawn2\ndestroyed LeverZombie\n", shown);
		Assert.True(Object("Lever").GetComponent<Rigidbody>().useGravity);
		Assert.DoesNotContain("plays lever", Run("wait 0.9"));
		Assert.Equal(1, Count(Run("wait 3"), "plays lever at (10, 2, 0)"));
	}

	[Fact]
	public void ExitDoorNeedsTheKey()
	{
		// The door is at z -10, so standing at z -8 puts it two units away; the cleared text is
		// expected between 2.9 and 3.1 seconds after the press.
		var shown = Play("Level2", "goto 0 0 -8", "press E", "wait 2.9");
		Assert.Contains("buttons: Enter\nDoorText reads \"I need to find a Key\"\n", shown);
		Assert.DoesNotContain("DoorText reads \" \"", shown);
		Assert.Contains("DoorText reads \" \"", Run("wait 0.2"));
		Assert.Contains("buttons: Key\n", Run("goto 20 0 -1.5", "look 20 2 0", "press E"));
		Assert.False(Object("Key").active);
		Assert.EndsWith("loaded Won\n", Run("goto 0 0 -8", "press E"));
	}

	[Fact]
	public void DoorIntoLevel2LoadsLevel2()
	{
		var shown = Play("Level1", "goto 0 0 -8", "press E");
		Assert.Contains("buttons: Enter\n", shown);
		Assert.EndsWith("loaded Level2\n", shown);
	}

	[Fact]
	public void ZombieWalkersWalkTheirRoutesAndMoan()
	{
		Play("Level1", "wait 1");
		var zombie1 = Object("Zombie1").transform;
		// Zombie1 starts 8.94 units from Waypoint1. After 60 frames it should be about 5.94 units
		// away, compared to one decimal, which is about three units a second.
		Assert.Equal(Math.Sqrt(8 * 8 + 4 * 4) - 3, Vector3.Distance(zombie1.position, Object("Waypoint1").transform.position), 1);
		Assert.Equal(1, Count(Run("goto -40 0 25", "wait 0.2"), "Zombie1 plays moan"));
		Assert.Contains("destroyed Zombie1", Run("wait 12"));
		Play("Level2");
		var zombie4 = Object("Zombie4");
		var moans = "";
		// Each second the player is placed 5 units behind Zombie4 in z, so it stays close as the
		// zombie walks; one moan is expected by second 14 and a second by second 21.
		for (int second = 0; second < 21; second++)
		{
			var near = zombie4.transform.position;
			moans += Run($"goto {near.x} 0 {near.z - 5}", "wait 1");
			if (second == 14)
				Assert.Equal(1, Count(moans, "Zombie4 plays moan"));
		}
		Assert.Equal(2, Count(moans, "Zombie4 plays moan"));
		// Play reset the writer when Level2 loaded, so this is everything printed since then plus
		// ten more seconds.
		var shown = output.ToString() + Run("wait 10");
		int[] ends = { shown.IndexOf("destroyed ZombieLevel2"), shown.IndexOf("destroyed Zombie2"), shown.IndexOf("destroyed Zombie3") };
		Assert.True(0 < ends[0] && ends[0] < ends[1] && ends[1] < ends[2]);
		Assert.Contains("destroyed Zombie4", shown);
	}

	[Fact]
	public void ZombieSpawnMakesAZombieEveryInterval()
	{
		const string spawned = "instantiated Zombie(Clone) at (-40, 0, 30)";
		// 29.9 s is 1794 frames, just short of the first spawn at 30 s; the second spawn is due at
		// 60 s, which falls between 59.7 and 60.1.
		Assert.DoesNotContain(spawned, Play("Level1", "wait 29.9"));
		Assert.Equal(1, Count(Run("wait 0.2"), spawned));
		Assert.DoesNotContain(spawned, Run("wait 29.6"));
		Assert.Equal(1, Count(Run("wait 0.4"), spawned));
	}

	[Fact]
	public void ZombieAttacksOnceWithinTwoUnits()
	{
		// HitZombie stands at (60, 0, 0), so the player is 2.5 units away here and 1.5 units away
		// in the next command.
		var shown = Play("Level2", "goto 60 0 -2.5", "wait 1");
		Assert.DoesNotContain("retard", shown);
		Assert.Equal(1, Count(Run("goto 60 0 -1.5", "wait 1"), "HitZombie plays animation retard"));
	}

	[Fact]
	public void ZombieHitFallsAtZeroHealthAndGoes()
	{
		Play("Level2");
		var zombie = Object("HitZombie").GetComponent<ZombieScript>();
		zombie.takeDamage(4);
		Run("wait 0.1");
		// Four damage leaving 6 means health starts at 10, so the next six bring it to zero.
		Assert.Equal(6, zombie.HEALTH);
		Assert.True(zombie.rigidbodies.All(r => r.isKinematic));
		zombie.takeDamage(6);
		Assert.DoesNotContain("destroyed HitZombie", Run("wait 5.4"));
		Assert.DoesNotContain(zombie.rigidbodies, r => r.isKinematic);
		Assert.False(zombie.GetComponent<Animation>().enabled);
		// The arm and leg go with the zombie because they are its children, and print after it
		// because they were made after it.
		Assert.Contains("destroyed HitZombie\ndestroyed Arm\ndestroyed Leg\n", Run("wait 0.2"));
	}

	[Fact]
	public void HeartbeatNearZombiesAndDeathWithinTwoUnits()
	{
		var shown = Play("Level2", "wait 1", "goto 60 0 -12", "wait 0.2");
		Assert.Equal(1, Count(shown, "Player plays heartbeat"));
		Assert.Equal(1, Count(Run("wait 11"), "Player plays heartbeat"));
		// At 1.9 units the GameOverScene loads within the one frame that goto runs.
		Assert.EndsWith("loaded GameOverScene\n", Run("goto 60 0 -1.9"));
	}

	[Fact]
	public void GameOverReturnsToTheMenuAfterFourSeconds()
	{
		Assert.DoesNotContain("loaded MainMenu", Play("GameOverScene", "wait 3.9"));
		Assert.Contains("loaded MainMenu", Run("wait 0.2"));
	}

	[Fact]
	public void HeadBobsWhileWalkingAndSettles()
	{
		Play("Level1", "hold W", "wait 0.2");
		var camera = Object("Camera").transform;
		Assert.NotEqual(2, camera.localPosition.y);
		Assert.InRange(camera.localPosition.y, 1.8f, 2.2f);
		Run("release W");
		// Releasing W must put the camera straight back at its rest height of 2 within the single
		// release frame.
		Assert.Equal(2, camera.localPosition.y);
	}

	[Fact]
	public void FootstepsLoopWhileWalking()
	{
		Assert.EndsWith("Player plays footsteps (looping)\n", Play("Level1", "hold W", "wait 1"));
		Assert.EndsWith("Player stops footsteps\n", Run("release W"));
	}

	[Fact]
	public void WallPhasesBetweenItsTimes()
	{
		// The wall's phase runs from 5 to 10 seconds, so 4.9 s is just before it, 5.1 s inside it
		// and 10.1 s just after.
		Play("Level1", "wait 4.9");
		var wall = Object("Wall");
		Assert.True(wall.GetComponent<Renderer>().enabled && !wall.GetComponent<Collider>().isTrigger);
		Run("wait 0.2");
		Assert.False(wall.GetComponent<Renderer>().enabled || !wall.GetComponent<Collider>().isTrigger);
		Run("wait 5");
		Assert.True(wall.GetComponent<Renderer>().enabled && !wall.GetComponent<Collider>().isTrigger);
	}
}
