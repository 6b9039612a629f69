using Xunit;

/// <summary>The branches beside the jobs' own paths: what the scripts do out of range or switched off.</summary>
public class RuleTests
{
	[Fact]
	public void DoorsAnswerOnlyWithinThreeUnitsAndWhileOn()
	{
		Assert.DoesNotContain("Enter", JobTests.Play("Level1", "goto 0 0 -6.9", "press E", "wait 0.1"));
		UnityEngine.GameObject.Find("Door").GetComponent<DoorIntoLevel2>().door = false;
		var shown = JobTests.Run("goto 0 0 -8", "press E", "wait 0.1");
		Assert.DoesNotContain("Enter", shown);
		Assert.DoesNotContain("loaded", shown);
	}

	[Fact]
	public void LeverZombiesAlsoAnswerThePlayerWithinTwoAndAHalfUnits()
	{
		var shown = JobTests.Play("Level2", "goto 40 0 37.6", "goto 50 0 37.6");
		Assert.Contains("instantiated Zombie(Clone) at (40, 0, 40)\ndestroyed ZombieSpawn2\n", shown);
		Assert.Contains("destroyed LeverZombie\n", shown);
		Assert.DoesNotContain("GameOverScene", shown);
	}
}
