/*
 * Builds each level's objects in code when the engine asks for them, and steps the engine at 60
 * frames a second. Start registers the builder before loading level 0. Engine.Load runs the
 * builder with Awake held back, so scripts wake only once every reference that is assigned after
 * AddComponent is in place. Make places, scales and fills each object, and Prefab hands one to
 * Engine.Prefab, which takes it out of the scene so that it serves Instantiate alone. Print reads
 * back Engine.gui and Engine.scene.
 */
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// The host's part: builds levels 0 (menu and run) and 1 (game over) in code, as the editor's
/// scenes would hold them, and runs frames. Missing art is blank placeholders named after the field.
/// </summary>
public static class Scenes
{
	public static void Start()
	{
		Engine.buildScene = level => { if (level == 0) Level0(); else Level1(); };
		Engine.Load(0);
	}

	public static void Frame()
	{
		// Engine.Frame scales this by Time.timeScale and runs a 0.02 s fixed step whenever its
		// accumulator reaches 0.0199. At 1/60 s the second through sixth frames each run one step,
		// so there are five steps per six frames, and none while timeScale is 0.
		Engine.Frame(1f / 60);
	}

	static void Level0()
	{
		GameObject camera = Make("camera", new Vector3(0, 0, -10), new Vector3(1, 1, 1), typeof(GameControl), typeof(AudioSource));
		Make("gui", new Vector3(), new Vector3(1, 1, 1), typeof(GameGUI));
		GameObject player = Player("Player", typeof(Playermovement));
		player.tag = "Player";
		GameObject player2 = Player("Player2", typeof(Playermovement2));
		player2.GetComponent<Playermovement2>().playerTrans = player;
		// Player2 is still inactive when the load ends, so Engine.Load's Awaken pass skips it: its
		// scripts get Awake, and later Start, only after something calls SetActive(true).
		player2.SetActive(false);
		Playermovement one = player.GetComponent<Playermovement>();
		one.Player2 = player2;
		// The chained assignment gives both movement scripts one shared prefab; the coin particle
		// below is shared the same way.
		one.particalJump = player2.GetComponent<Playermovement2>().particalJump = Prefab("jumpParticle", new Vector3(1, 1, 1));
		one.coinParticle = player2.GetComponent<Playermovement2>().coinJump = Prefab("coinParticle", new Vector3(1, 1, 1));

		GameObject background = Make("background", new Vector3(0, -20, 30), new Vector3(1, 1, 1));
		// Setting the parent keeps the world position given to Make, so background1 sits 1 to the
		// left of its parent and moves with it.
		Make("background1", new Vector3(-1, -20, 30), new Vector3(28, 50, 1), typeof(Renderer)).transform.parent = background.transform;
		Make("background2", new Vector3(-1, 30, 30), new Vector3(28, 50, 1), typeof(Renderer)).transform.parent = background.transform;
		// The walls have no Rigidbody, so Physics.Step reports their overlaps only with objects
		// that have one, such as the players.
		Make("leftWall", new Vector3(-13, 0, 12), new Vector3(1, 60, 10), typeof(Collider), typeof(LeftWall));
		Make("rightWall", new Vector3(13, 0, 12), new Vector3(1, 60, 10), typeof(Collider), typeof(RightWall));
		// The fruit groups wait below, hidden, until SpawnPlatforms shows one as a pattern.
		foreach (string fruit in new[] { "redApple", "cherry", "goldenApple", "banana" })
		{
			// "redApple" names its group "RedApple"; the five pieces step 2 right and 3 up each,
			// from (0, -100) to (8, -88).
			GameObject group = Make(char.ToUpper(fruit[0]) + fruit.Substring(1), new Vector3(0, -100, 12), new Vector3(1, 1, 1));
			for (int i = 0; i < 5; i++)
			{
				GameObject piece = Make(fruit, new Vector3(2 * i, -100 + 3 * i, 12), new Vector3(1, 1, 1), typeof(Renderer), typeof(Collider));
				piece.transform.parent = group.transform;
				// Hidden pieces still take part in collisions, but Print leaves them out because
				// it lists only enabled renderers.
				piece.renderer.enabled = false;
			}
		}
		Make("Floor", new Vector3(0, -14, 12), new Vector3(40, 1, 1), typeof(Collider));

		GameControl control = camera.GetComponent<GameControl>();
		control.Cloud1 = Make("Cloud1", new Vector3(-14, 13, 25), new Vector3(6, 3, 1), typeof(Renderer)).transform;
		control.middleCloud = Prefab("middleCloud", new Vector3(6, 3, 1), typeof(Renderer)).transform;
		control.lowerCloud = Prefab("lowerCloud", new Vector3(6, 3, 1), typeof(Renderer)).transform;
		// With a Rigidbody, the platform's overlaps with rigidbody-less colliders are detected;
		// with gravity off, it stays where it is unless something moves it.
		GameObject platform = Prefab("platform", new Vector3(4, 0.5f, 1), typeof(Renderer), typeof(Collider), typeof(Rigidbody));
		platform.rigidbody.useGravity = false;
		control.platformPrefab = platform.transform;
		control.coin = Prefab("coin", new Vector3(1, 1, 1), typeof(Renderer), typeof(Collider)).transform;
		control.booster = Prefab("booster", new Vector3(1, 1, 1), typeof(Renderer), typeof(Collider)).transform;
		control.feeder = Prefab("feeder", new Vector3(1, 1, 1), typeof(Renderer), typeof(Collider)).transform;
		control.mine = Prefab("mines", new Vector3(1, 1, 1), typeof(Renderer), typeof(Collider)).transform;
		GameObject bee = Prefab("Bee", new Vector3(1.5f, 1, 1), typeof(Renderer), typeof(Collider), typeof(Rigidbody), typeof(AudioSource), typeof(beeAnim));
		bee.rigidbody.useGravity = false;
		control.bee = bee.transform;
		control.PlayerStatue = Prefab("playerStatue", new Vector3(1.5f, 1.5f, 1.5f), typeof(Renderer), typeof(Collider)).transform;
		control.explode = Prefab("explode", new Vector3(1, 1, 1)).transform;
		control.player2 = player2;
		control.starsBg = new Material { name = "starsBg" };
		control.ads = Prefab("ads", new Vector3(1, 1, 1), typeof(BaiduUnionAds));
	}

	static void Level1()
	{
		Make("gameOver", new Vector3(), new Vector3(1, 1, 1), typeof(playAgain), typeof(AudioSource));
	}

	// Standing on the Floor, on the z 12 plane of the platforms and pickups.
	static GameObject Player(string name, Type movement)
	{
		// The Floor's top is -14 + 0.5 = -13.5 and the player's bottom is -12.75 - 0.75 = -13.5.
		// Overlap needs a gap below 1.25, the sum of the half-sizes, so the two touch without
		// overlapping.
		GameObject player = Make(name, new Vector3(0, -12.75f, 12), new Vector3(1.5f, 1.5f, 1.5f), typeof(Renderer), typeof(Collider), typeof(Rigidbody), typeof(TrailRenderer), typeof(AudioSource), movement);
		Make("circle", new Vector3(0, -12.75f, 12), new Vector3(2, 2, 2), typeof(Renderer)).transform.parent = player.transform;
		Make("model", new Vector3(0, -12.75f, 12), new Vector3(1, 1, 1), typeof(Animator)).transform.parent = player.transform;
		return player;
	}

	static GameObject Prefab(string name, Vector3 scale, params Type[] components)
	{
		// The prefab is built at the origin; Engine.Prefab marks it and its children, and Awaken
		// skips marked objects.
		return Engine.Prefab(Make(name, new Vector3(), scale, components));
	}

	static GameObject Make(string name, Vector3 position, Vector3 scale, params Type[] components)
	{
		GameObject made = new GameObject(name);
		made.transform.position = position;
		made.transform.localScale = scale;
		foreach (Type type in components)
		{
			Component component = made.AddComponent(type);
			// Only public fields that are still null after construction get a placeholder;
			// value-type fields are never null and are left alone.
			foreach (var field in type.GetFields().Where(f => f.GetValue(component) == null))
			{
				if (field.FieldType == typeof(Texture2D) || field.FieldType == typeof(Font) || field.FieldType == typeof(GUISkin) || field.FieldType == typeof(AudioClip))
				{
					UnityEngine.Object art = (UnityEngine.Object)Activator.CreateInstance(field.FieldType);
					art.name = field.Name;
					field.SetValue(component, art);
				}
			}
		}
		return made;
	}

	// The last frame's GUI calls, the camera's height and each active object with an enabled
	// Renderer.
	public static void Print()
	{
		// Engine.Frame clears this list before each OnGUI pass, so before the first frame nothing
		// is printed here.
		foreach (GuiCall call in Engine.gui)
			Console.WriteLine(call);
		GameObject camera = GameObject.Find("camera");
		if (camera != null)
			Console.WriteLine("camera " + camera.transform.position.y.ToString("F1"));
		// Prefabs are no longer in Engine.scene, and children of inactive objects, such as
		// Player2's circle, fail activeInHierarchy, so neither is listed.
		foreach (GameObject o in Engine.scene.Where(o => o.activeInHierarchy && o.renderer != null && o.renderer.enabled))
			Console.WriteLine(o.name + " " + o.transform.position);
	}
}
