using UnityEngine;
using Xunit;

/// <summary>
/// The rules the jobs rest on, where a fault would not show in a job's own test.
/// </summary>
public class RuleTests
{
	[Fact]
	public void AfterACrashPickupsAndPlatformsAreIgnored()
	{
		if (Play.Fresh(this))
			return;
		Play.Run();
		Play.Hit(Play.Control.bee);
		Assert.True(Playermovement.crash);
		Assert.True(Play.Player.rigidbody.velocity.y < 0);
		int score = GameGUI.score;
		Transform coin = Play.Hit(Play.Control.coin);
		Play.Hit(Play.Control.platformPrefab);
		Assert.Equal(score, GameGUI.score);
		Assert.Contains(coin.gameObject, Engine.scene);
		Assert.True(Play.Player.rigidbody.velocity.y < 0);
	}

	[Fact]
	public void ABoostingPlayerPassesMines()
	{
		if (Play.Fresh(this))
			return;
		Play.Run();
		Play.Hit(Play.Control.booster);
		Transform mine = Play.Hit(Play.Control.mine);
		Assert.False(Playermovement.crash);
		Assert.Contains(mine.gameObject, Engine.scene);
		Assert.Equal(12, Play.Player.position.z);
	}

	// Playermovement.StartGame, which mutes the player when effects are off, runs in Awake.
	[Fact]
	public void WithEffectsOffThePlayerIsMutedInTheNextRun()
	{
		if (Play.Fresh(this))
			return;
		Play.Start();
		Play.Frames(1);
		Play.Press("effectsOn");
		Play.Press("play");
		Play.Frames(1);
		Assert.False(Play.Player.GetComponent<AudioSource>().mute);
		Play.Press("pauseTexture");
		Play.Press("ManuTexture");
		Play.Frames(1);
		Assert.True(Play.Player.GetComponent<AudioSource>().mute);
	}
}
