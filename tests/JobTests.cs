/*
 * Each test drives the game through one of its jobs as a player would, and the whole body runs
 * twice. Play.Fresh reruns the test in a new assembly load, so statics and the PlayerPrefs file
 * start empty, and the outer call returns at once. Inside the new load, the test steps frames,
 * taps buttons recorded last frame, presses Escape and places prefabs at the player through Play.
 * Assertions then read Engine's scene list, the recorded GUI calls, the game's static fields and
 * the printed lines.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// One test for each job of the game, driven as a user drives it.
/// </summary>
public class JobTests
{
	[Fact]
	public void StartMenuDrawsItsButtonsAndGrowsTheTouchedOne()
	{
		// True only in the default load, after the test has already run to its end in the new
		// load, so returning here skips a second run.
		if (Play.Fresh(this))
			return;
		Play.Start();
		// One frame is needed before Press or Drawn, because both read the GUI calls recorded in
		// the last frame.
		Play.Frames(1);
		// The menu's draw order is checked exactly, so adding or reordering a menu texture breaks
		// this line.
		Assert.Equal(new[] { "dialogTexture", "GameTitle", "play", "music", "effectsOn" }, Engine.gui.Select(c => c.texture));
		Play.Press("play");
		// Press ran one frame with the tap on the button, and that frame recorded the enlarged
		// rect.
		Rect grown = Play.Drawn("play").rect;
		Assert.Equal((230f, 630f, 260f, 140f), (grown.x, grown.y, grown.width, grown.height));
	}

	[Fact]
	public void MusicButtonFlipsMuteAndTheCameraMusicFollowsOnTheMenuOnly()
	{
		if (Play.Fresh(this))
			return;
		Play.Start();
		Play.Frames(1);
		AudioSource music = Play.Find("camera").GetComponent<AudioSource>();
		Play.Press("music");
		Play.Frames(1);
		Assert.True(GameGUI.mute);
		Assert.True(music.mute);
		Play.Press("silent");
		Play.Frames(1);
		Assert.False(GameGUI.mute);
		Assert.False(music.mute);
		// Starting play mutes the camera music even though GameGUI.mute is false by now.
		Play.Press("play");
		Play.Frames(1);
		Assert.True(music.mute);
	}

	[Fact]
	public void EffectsOffSilencesThePlayersSounds()
	{
		if (Play.Fresh(this))
			return;
		Play.Start();
		Play.Frames(1);
		Play.Press("effectsOn");
		Play.Frames(1);
		Assert.True(GameGUI.effects);
		Assert.NotNull(Play.Drawn("effectsOff"));
		Play.Press("play");
		// Discards everything printed so far, so the check below only sees output from the two
		// hits.
		Play.Said();
		Play.Hit(Play.Control.coin);
		Play.Hit(Play.Control.bee);
		Assert.DoesNotContain("sound", Play.Said());
	}

	[Fact]
	public void EscapeOpensTheQuitDialogOverPlayAndYesQuits()
	{
		if (Play.Fresh(this))
			return;
		Play.Start();
		Play.Frames(1);
		Play.Said();
		Play.Escape();
		// Escape on the menu prints the spot ad line in the same frame that opens the dialog.
		Assert.Contains("ad: spot shown", Play.Said());
		Assert.NotNull(Play.Drawn("quitTexture"));
		Assert.Null(Play.Drawn("play"));
		Play.Press("noTexture");
		Play.Frames(1);
		Assert.Null(Play.Drawn("quitTexture"));
		// The first Escape reopens the dialog and the second closes it, so Escape toggles it.
		Play.Escape();
		Play.Escape();
		Assert.Null(Play.Drawn("quitTexture"));
		Play.Escape();
		Play.Press("yesTexture");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void PlayStartsTheRunWithTheHud()
	{
		if (Play.Fresh(this))
			return;
		Play.Start();
		// Thirty frames give the banner time to show, so the line after Play can check that it was
		// hidden.
		Play.Frames(30);
		Assert.True(AdActivity.current.bannerShown);
		Play.Press("play");
		Play.Frames(1);
		Assert.True(GameGUI.touch);
		Assert.False(AdActivity.current.bannerShown);
		// Single fails if the HUD ever draws a second label.
		GuiCall score = Engine.gui.Single(c => c.kind == "Label");
		Assert.Equal((10f, 1208f, GameGUI.score.ToString()), (score.rect.x, score.rect.y, score.text));
		Assert.NotNull(Play.Drawn("pauseTexture"));
		Assert.Null(Play.Drawn("play"));
	}

	[Fact]
	public void KeysAndTiltSteerAndTheEdgesWrap()
	{
		if (Play.Fresh(this))
			return;
		Play.Run();
		Transform player = Play.Player;
		// An axis of 1 steers right every frame. Over 40 frames the player must pass the right
		// edge and reappear further left, and it must never leave ±14.
		Engine.axis = 1;
		bool wrapped = false;
		for (int i = 0; i < 40; i++)
		{
			float x = player.position.x;
			Play.Frames(1);
			wrapped |= player.position.x < x;
			Assert.InRange(player.position.x, -14, 14);
		}
		Assert.True(wrapped);
		Engine.axis = 0;
		// A tilt with negative x moves the player left by 0.7 to 2.5 units over three frames.
		Engine.tilt = new Vector3(-1, 0, 0);
		float before = player.position.x;
		Play.Frames(3);
		Assert.InRange(before - player.position.x, 0.7f, 2.5f);
	}

	[Fact]
	public void FloorRescuesOnTheMenuAndPlatformsBounceAndScoreInPlay()
	{
		if (Play.Fresh(this))
			return;
		Play.Start();
		Play.Frames(3);
		Rigidbody body = Play.Player.rigidbody;
		// On the menu, the floor bounces the falling player back up at 15 to 16.
		Assert.InRange(body.velocity.y, 15, 16);
		Play.Frames(27);
		Play.Press("play");
		// Clear removes the generated platforms, coins and mines. After that only the floor can
		// score the first bounce, giving a score of 1.
		Play.Clear();
		for (int i = 0; i < 300 && GameGUI.score == 0; i++)
			Play.Frames(1);
		Play.Frames(2);
		Assert.Equal(1, GameGUI.score);
		Assert.InRange(body.velocity.y, 28, 30);
		// Waits for the player to start falling before the test platform is hit, as in the first
		// bounce.
		while (body.velocity.y > 0)
			Play.Frames(1);
		Play.Hit(Play.Control.platformPrefab);
		Assert.Equal(2, GameGUI.score);
		Assert.InRange(body.velocity.y, 28, 30);
	}

	[Fact]
	public void AMineCrashesThePlayerOffThePlane()
	{
		if (Play.Fresh(this))
			return;
		Play.Run();
		Transform mine = Play.Hit(Play.Control.mine);
		Assert.True(Playermovement.crash);
		Assert.DoesNotContain(mine.gameObject, Engine.scene);
		// A crash moves the player to z -6, the plane where Lift also parks it and nothing is met.
		Assert.Equal(-6, Play.Player.position.z);
		Assert.Equal(mine.position, Play.Find("explode(Clone)").transform.position);
	}

	// Each batch of SpawnPlatforms, two batches a phase: platforms with the cycle's pickup, coin
	// columns, moving platforms, a fruit pattern; the pickup cycles booster, feeder, statue, bee,
	// then wraps back to booster. What falls below the camera is destroyed.
	[Fact]
	public void LevelGenerationCyclesItsPhasesAndHazardSets()
	{
		if (Play.Fresh(this))
			return;
		Play.Start();
		Transform player = Play.Player, camera = Play.Find("camera").transform;
		string[] pickups = { "platform(Clone)", "booster(Clone)", "feeder(Clone)", "playerStatue(Clone)", "Bee(Clone)", "booster(Clone)" };
		var before = Engine.scene.ToList();
		for (int batch = 1; batch <= 48; batch++)
		{
			if (batch == 1)
				Play.Frames(1);
			else
				Play.Lift(player, 21 + 26 * (batch - 2));
			// Only even batches are checked. Because before is refreshed only there, made holds
			// the objects of both that batch and the odd batch before it.
			if (batch % 2 == 1)
				continue;
			var made = Engine.scene.Except(before).ToList();
			var names = made.Select(o => o.name).Distinct().ToList();
			before = Engine.scene.ToList();
			// With batch 2, cycle is 0 and phase is 1. With batch 10, cycle is 1 and phase is 1.
			// With batch 48, cycle is 47/8 = 5 and phase is 7/2+1 = 4. Cycles 0 to 5 match the six
			// pickups entries.
			int cycle = (batch - 1) / 8, phase = (batch - 1) % 8 / 2 + 1;
			if (phase == 1)
				Assert.Contains(pickups[cycle], names);
			if (phase == 1 && cycle == 0)
				Assert.Single(names);
			if (phase == 2)
				Assert.Equal(new[] { "coin(Clone)" }, names);
			if (phase == 3)
				Assert.Contains(made, o => o.name == "platform(Clone)" && o.rigidbody.velocity.x != 0);
			if (phase == 4)
				Assert.Empty(names);
			if (phase == 4 && cycle == 0)
				Assert.True(Play.Find("goldenApple").renderer.enabled && Play.Find("banana").renderer.enabled);
		}
		// Platforms more than 20 below the camera must be gone after the climb.
		Assert.All(Engine.scene.Where(o => o.name == "platform(Clone)"), o => Assert.True(o.transform.position.y >= camera.position.y - 20));
	}

	[Fact]
	public void ACoinScoresBouncesAndGoesWithAParticle()
	{
		if (Play.Fresh(this))
			return;
		Play.Run();
		int score = GameGUI.score;
		Transform coin = Play.Hit(Play.Control.coin);
		Assert.Equal(score + 10, GameGUI.score);
		Assert.DoesNotContain(coin.gameObject, Engine.scene);
		Assert.Equal(1, Play.Count("coinParticle(Clone)"));
		// The coin adds its own upward push of 30 to 36.
		Assert.InRange(Play.Player.rigidbody.velocity.y, 30, 36);
	}

	[Fact]
	public void AFruitScoresOnceAndHides()
	{
		if (Play.Fresh(this))
			return;
		Play.Run();
		Transform cherry = Play.Find("cherry").transform;
		// The fruit is turned visible by hand, since only a visible fruit scores.
		cherry.renderer.enabled = true;
		int score = GameGUI.score;
		cherry.position = Play.Player.position;
		Play.Frames(2);
		Assert.Equal(score + 10, GameGUI.score);
		Assert.False(cherry.renderer.enabled);
		// Moved out of reach and back. The hidden cherry must not score a second time.
		cherry.position = new Vector3(0, -100, 12);
		Play.Frames(2);
		cherry.position = Play.Player.position;
		Play.Frames(2);
		Assert.Equal(score + 10, GameGUI.score);
	}

	[Fact]
	public void ABoosterShowsCircleAndTrailUntilFalling()
	{
		if (Play.Fresh(this))
			return;
		Play.Run();
		int score = GameGUI.score;
		Play.Hit(Play.Control.booster);
		Transform player = Play.Player;
		Assert.Equal(score + 10, GameGUI.score);
		Assert.InRange(player.rigidbody.velocity.y, 60, 70);
		Assert.True(player.FindChild("circle").renderer.enabled && player.GetComponent<TrailRenderer>().enabled);
		while (player.rigidbody.velocity.y > 0)
			Play.Frames(1);
		// One more frame after the peak turns the circle and trail off.
		Play.Frames(1);
		Assert.False(player.FindChild("circle").renderer.enabled || player.GetComponent<TrailRenderer>().enabled);

		// Pausing and then pressing the pause menu's Menu button reloads level 0. Player is read
		// again because the old transform belongs to the unloaded scene.
		Play.Press("pauseTexture");
		Play.Press("ManuTexture");
		Play.Frames(1);
		player = Play.Player;
		Play.Hit(Play.Control.booster);
		Assert.True(player.FindChild("circle").renderer.enabled);
		// Lift moves the boosting player off the play plane without changing its height. That
		// alone must also end the booster effects.
		Play.Lift(player, player.position.y);
		Assert.False(player.FindChild("circle").renderer.enabled || player.GetComponent<TrailRenderer>().enabled);
	}

	// The feeder's timer counts frames, paused or not.
	[Fact]
	public void AFeederGrowsThePlayerFor1200Frames()
	{
		if (Play.Fresh(this))
			return;
		Play.Run();
		int score = GameGUI.score;
		Play.Hit(Play.Control.feeder);
		// Paused straight after the hit, so the 1200 frames below run with time stopped.
		Play.Press("pauseTexture");
		Assert.Equal(score + 10, GameGUI.score);
		Assert.Equal(3, Play.Player.localScale.x);
		Play.Frames(1190);
		Assert.Equal(3, Play.Player.localScale.x);
		Play.Frames(10);
		// Scale falls back from 3 to 1.5 only after the full count.
		Assert.Equal(1.5f, Play.Player.localScale.x);

		Play.Press("pauseTexture");
		Play.Hit(Play.Control.PlayerStatue);
		Transform two = Play.Find("Player2").transform;
		Play.Hit(Play.Control.feeder);
		// The second player eats its own feeder, and both timers must end on the same frame.
		Play.Hit(Play.Control.feeder, two);
		Play.Press("pauseTexture");
		Play.Frames(1185);
		Assert.Equal((3f, 3f), (Play.Player.localScale.x, two.localScale.x));
		Play.Frames(15);
		Assert.Equal((1.5f, 1.5f), (Play.Player.localScale.x, two.localScale.x));
	}

	[Fact]
	public void TwoPlayersShareTheCameraUntilOneFallsBehind()
	{
		if (Play.Fresh(this))
			return;
		Play.Run();
		int score = GameGUI.score;
		Transform statue = Play.Hit(Play.Control.PlayerStatue);
		Transform two = Play.Find("Player2").transform, camera = Play.Find("camera").transform;
		// The statue adds 100, ten times a coin.
		Assert.Equal(score + 100, GameGUI.score);
		Assert.True(two.gameObject.activeSelf && GameControl.doublePlayer);
		Assert.DoesNotContain(statue.gameObject, Engine.scene);
		Play.Lift(two, 40);
		Assert.Equal(40, camera.position.y, 1);
		Assert.True(Play.Player.gameObject.activeSelf);
		// At 45 the first player is too far below the second, so it is deactivated and
		// doublePlayer is cleared.
		Play.Lift(two, 45);
		Assert.False(Play.Player.gameObject.activeSelf || GameControl.doublePlayer);
		Play.Lift(two, 60);
		Assert.Equal(60, camera.position.y, 1);

		// An x of 15 is past the right edge and wraps to -14 in one frame.
		two.position = new Vector3(15, 60, 12);
		Play.Frames(1);
		Assert.Equal(-14, two.position.x);
		score = GameGUI.score;
		// The bounce needs a downward velocity. A platform bounce by the second player must not
		// add to the score.
		two.rigidbody.velocity = new Vector3(0, -1, 0);
		Play.Hit(Play.Control.platformPrefab, two);
		Assert.Equal(score, GameGUI.score);
		Assert.InRange(two.rigidbody.velocity.y, 14, 16);
		Engine.axis = 1;
		float x = two.position.x;
		Play.Frames(6);
		Assert.InRange(two.position.x - x, 1, 3);

		// A statue hit by the second player brings the first one back.
		Play.Hit(Play.Control.PlayerStatue, two);
		Assert.True(Play.Player.gameObject.activeSelf && GameControl.doublePlayer);
		Play.Player.position = new Vector3(10, two.position.y, 12);
		Play.Hit(Play.Control.mine, two);
		// A mine only knocks the player who touched it off the plane.
		Assert.Equal((12f, -6f), (Play.Player.position.z, two.position.z));
		Play.Fall();
		Assert.True(Play.GameOver);
	}

	[Fact]
	public void WallsPushPlatformsAndBeesBackAndBeesFlap()
	{
		if (Play.Fresh(this))
			return;
		Play.Run();
		// Spawned near opposite walls and pushed into them, the bee and the platform must be
		// moving away from their walls 60 frames later.
		Transform bee = (Transform)Object.Instantiate(Play.Control.bee, new Vector3(9, 0, 12), Quaternion.identity);
		Transform platform = (Transform)Object.Instantiate(Play.Control.platformPrefab, new Vector3(-9, 0, 12), Quaternion.identity);
		bee.rigidbody.AddForce(new Vector3(300, 0, 0));
		platform.rigidbody.AddForce(new Vector3(-300, 0, 0));
		Play.Frames(60);
		Assert.True(bee.rigidbody.velocity.x < 0 && platform.rigidbody.velocity.x > 0);
		Assert.Equal("left_Bee", bee.renderer.material.mainTexture.name);
		// The prefab's material keeps no texture, so the bee's left texture was set on its own
		// material.
		Assert.Null(Play.Control.bee.renderer.material.mainTexture);
		float offset = bee.renderer.material.mainTextureOffset.x;
		Play.Frames(1);
		// Two frames in a row have offsets that sum to 0.5, for example 0 and 0.5.
		Assert.Equal(0.5f, offset + bee.renderer.material.mainTextureOffset.x);
	}

	// The clouds show only once StartGame has set cloudStatus and upper.
	[Fact]
	public void CameraWallsBackgroundAndCloudsFollowTheClimb()
	{
		if (Play.Fresh(this))
			return;
		Play.Run();
		Transform camera = Play.Find("camera").transform, wall = Play.Find("leftWall").transform, cloud = Play.Find("Cloud1").transform;
		Transform background1 = Play.Find("background1").transform, background2 = Play.Find("background2").transform;
		Play.Lift(Play.Player, 10);
		Assert.Equal(10, camera.position.y, 1);
		Assert.InRange(wall.position.y, 0.5f, 9.5f);
		Assert.InRange(cloud.position.y, camera.position.y + 4, camera.position.y + 13);
		float cloudX = cloud.position.x;
		Play.Lift(Play.Player, 200);
		Assert.True(cloud.position.x > cloudX);
		Assert.Equal(50, System.Math.Abs(background1.position.y - background2.position.y), 1);
		Assert.Equal("starsBg", background1.renderer.material.name);
		// Holds the player still just above the camera, off the play plane. This keeps the climb
		// going for up to 1200 frames until a middle cloud spawns.
		for (int i = 0; i < 1200 && Play.Count("middleCloud(Clone)") == 0; i++)
		{
			Play.Player.position = new Vector3(0, camera.position.y + 0.5f, -6);
			Play.Player.rigidbody.velocity = new Vector3();
			Play.Frames(1);
		}
		Transform middle = Play.Find("middleCloud(Clone)").transform;
		Assert.InRange(middle.position.y, camera.position.y + 4, camera.position.y + 13);
		Assert.InRange(cloud.position.y, camera.position.y - 13, camera.position.y + 4);
	}

	[Fact]
	public void GameOverSavesTheBestScoreAndReplayStartsAgain()
	{
		if (Play.Fresh(this))
			return;
		Play.Run();
		// Clear makes the test coin the only score source, so score is known before the fall.
		Play.Clear();
		Play.Hit(Play.Control.coin);
		int score = GameGUI.score;
		Play.Said();
		Play.Fall();
		Play.Frames(1);
		Assert.True(Play.GameOver);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(score, PlayerPrefs.GetInt("BestScorePlatforms", 0));
		// The game-over screen draws the run's score and the best score as two digit texts. Both
		// equal score here.
		Assert.Equal(new[] { score.ToString(), score.ToString() }, Engine.gui.Where(c => c.text.Length > 0 && char.IsDigit(c.text[0])).Select(c => c.text));
		string said = Play.Said();
		Assert.Contains("ad: banner shown", said);
		Assert.Contains("ad: spot shown", said);
		Play.Press("playagainButton");
		Assert.False(Play.GameOver);
		Assert.Equal((true, 0), (GameGUI.touch, GameGUI.score));
		Play.Frames(1);
		Assert.NotNull(Play.Drawn("pauseTexture"));
		// Restart deletes nothing, so the next method starts with the best score saved here.
		Play.Restart(this, nameof(TheBestScoreIsKeptAcrossARestartAndOnlyABetterOneReplacesIt));
	}

	/// <summary>
	/// Not a Fact of its own. It runs only through the Restart call above.
	/// </summary>
	void TheBestScoreIsKeptAcrossARestartAndOnlyABetterOneReplacesIt()
	{
		Play.Start();
		int best = PlayerPrefs.GetInt("BestScorePlatforms", 0);
		Assert.True(best > 0);
		Play.Frames(30);
		Play.Press("play");
		Play.Fall();
		Play.Frames(1);
		// The fall without pickups scores less than the saved best, so the best must stay
		// unchanged.
		Assert.True(GameGUI.score < best);
		Assert.Equal(best, PlayerPrefs.GetInt("BestScorePlatforms", 0));
		Assert.Contains(Engine.gui, c => c.text == best.ToString());
		Play.Press("ManuButton");
		Play.Frames(1);
		Assert.False(Play.GameOver || GameGUI.touch);
		Assert.NotNull(Play.Drawn("play"));
	}

	// Pause is cleared when the pause menu's Menu or replay-style button reloads level 0.
	[Fact]
	public void PauseStopsTimeAndItsMenuResumesReplaysOrLeaves()
	{
		if (Play.Fresh(this))
			return;
		Play.Run();
		Play.Press("pauseTexture");
		// Pausing also pauses the AudioListener and stops time.
		Assert.True(GameGUI.pause && AudioListener.pause);
		Assert.Equal(0, Time.timeScale);
		Assert.NotNull(Play.Drawn("pauseLabelTexture"));
		Play.Said();
		Play.Press("resumeTexture");
		Assert.False(GameGUI.pause || AudioListener.pause);
		Assert.Equal(1, Time.timeScale);
		Assert.Contains("ad: banner hidden", Play.Said());
		// During play Escape toggles pause, and each toggle prints a banner line.
		Play.Escape();
		Assert.True(GameGUI.pause);
		Assert.Contains("ad: banner shown", Play.Said());
		Play.Escape();
		Assert.False(GameGUI.pause);
		Assert.Contains("ad: banner hidden", Play.Said());

		Play.Press("pauseTexture");
		Play.Press("ReplayTexture");
		Play.Frames(1);
		Assert.True(GameGUI.touch);
		Assert.Null(Play.Drawn("pauseLabelTexture"));
		Play.Press("pauseTexture");
		Play.Press("ManuTexture");
		Play.Frames(1);
		Assert.False(GameGUI.touch);
		Play.Press("play");
		Play.Frames(1);
		Assert.NotNull(Play.Drawn("pauseTexture"));
		Assert.Null(Play.Drawn("pauseLabelTexture"));
	}

	[Fact]
	public void TheAdsObjectRequestsAdsOnceAndAnswersItsMessages()
	{
		if (Play.Fresh(this))
			return;
		Play.Start();
		Play.Frames(15);
		// Only lines starting with "ad:" are kept. Their order must be banner, spot and then
		// shown.
		Assert.Equal(new[] { "ad: banner requested", "ad: spot requested", "ad: banner shown" }, Play.Said().Split('\n').Where(l => l.StartsWith("ad:")));
		Play.Press("play");
		Play.Frames(1);
		Play.Press("pauseTexture");
		Play.Press("ManuTexture");
		Play.Frames(15);
		// Coming back to the menu must not spawn a second ads object or request ads again.
		Assert.Equal(1, Play.Count("ads(Clone)"));
		Assert.DoesNotContain("requested", Play.Said());
		GameObject ads = Play.Find("ads(Clone)");
		// The broadcast message names are matched exactly as written, including their capitals.
		ads.BroadcastMessage("OnHideBAnnerButtonClick", 0f);
		Assert.False(AdActivity.current.bannerShown);
		ads.BroadcastMessage("OnShowBannerButtonClick", 0f);
		Assert.True(AdActivity.current.bannerShown);
		ads.BroadcastMessage("OnSpotButtonClick", 0f);
		Assert.Contains("ad: spot shown", Play.Said());
		ads.BroadcastMessage("OnExitButtonClick", 0f);
		Assert.True(Engine.quit);
	}
}
