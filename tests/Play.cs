using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Loader;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the app afresh for each test through the example's own scenes, and drives it with the
/// inputs a user gives: taps at the drawn buttons, Escape, frames.
/// </summary>
static class Play
{
	static StringWriter output;

	// Runs the calling test in a new load of the game, the stand-in and the example, so that every
	// static starts at its first value, with no PlayerPrefs file left by another run. True for the
	// caller, which then returns; false inside the new load, where the test goes on.
	public static bool Fresh(object test, [CallerMemberName] string method = null)
	{
		if (AssemblyLoadContext.GetLoadContext(typeof(Play).Assembly) != AssemblyLoadContext.Default)
			return false;
		File.Delete("PlayerPrefs.txt");
		Restart(test, method);
		return true;
	}

	// The app started again, its PlayerPrefs file kept, running the test's method of that name.
	public static void Restart(object test, string method)
	{
		Type type = new App().LoadFromAssemblyPath(test.GetType().Assembly.Location).GetType(test.GetType().FullName);
		type.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(Activator.CreateInstance(type), BindingFlags.DoNotWrapExceptions, null, null, null);
	}

	class App : AssemblyLoadContext
	{
		protected override Assembly Load(AssemblyName name)
		{
			string[] app = { "Game", "UnityEngine", "Example" };
			return app.Contains(name.Name) ? LoadFromAssemblyPath(Path.Combine(AppContext.BaseDirectory, name.Name + ".dll")) : null;
		}
	}

	// Level 0, as the app loads it.
	public static void Start()
	{
		output = new StringWriter();
		Console.SetOut(output);
		Scenes.Start();
	}

	// The menu for half a second, then Play and the HUD's first frame.
	public static void Run()
	{
		Start();
		Frames(30);
		Press("play");
		Frames(1);
	}

	public static void Frames(int n)
	{
		for (int i = 0; i < n; i++)
			Scenes.Frame();
	}

	public static void Escape()
	{
		Engine.keyDown = "escape";
		Scenes.Frame();
	}

	// A tap at the middle of the button drawn last frame with that texture.
	public static void Press(string texture)
	{
		Rect r = Drawn(texture).rect;
		Engine.tap = new Vector2(r.x + r.width / 2, r.y + r.height / 2);
		Scenes.Frame();
	}

	public static GuiCall Drawn(string texture)
	{
		return Engine.gui.FirstOrDefault(c => c.texture == texture);
	}

	// What the game printed since the last call.
	public static string Said()
	{
		string said = output.ToString();
		output.GetStringBuilder().Clear();
		return said;
	}

	public static GameObject Find(string name)
	{
		return Engine.scene.First(o => o.name == name);
	}

	public static int Count(string name)
	{
		return Engine.scene.Count(o => o.name == name);
	}

	public static GameControl Control
	{
		get { return Find("camera").GetComponent<GameControl>(); }
	}

	public static Transform Player
	{
		get { return Find("Player").transform; }
	}

	// A copy of the scene's prefab where the player will be after the next physics step, which
	// makes the contact; a force it gives acts in the step after.
	public static Transform Hit(Transform prefab, Transform player = null)
	{
		player = player ?? Player;
		Transform made = (Transform)UnityEngine.Object.Instantiate(prefab, player.position + player.rigidbody.velocity * 0.02f, Quaternion.identity);
		Frames(3);
		return made;
	}

	// Sets the player at height y off the play plane (z -6, where nothing is met), standing still.
	public static void Lift(Transform player, float y)
	{
		player.position = new Vector3(player.position.x, y, -6);
		player.rigidbody.velocity = new Vector3();
		Frames(2);
	}

	// The player off the play plane, falling until the run ends and level 1 is loaded.
	public static void Fall()
	{
		Lift(Player, Player.position.y);
		for (int i = 0; i < 600 && !GameOver; i++)
			Frames(1);
	}

	// Level 1, the game-over screen, is loaded.
	public static bool GameOver
	{
		get { return GameObject.Find("gameOver") != null; }
	}

	// Takes away what SpawnPlatforms placed, so that only the test's own objects meet the player.
	public static void Clear()
	{
		foreach (Transform t in GameControl.platforms.Cast<Transform>().Concat(GameControl.coinsArray.Cast<Transform>()).Concat(GameControl.minesArray.Cast<Transform>()))
			UnityEngine.Object.Destroy(t.gameObject);
		Frames(1);
	}
}
