// Stand-in for the Unity engine: the frame loop, physics, time, input, screen, application and
// saved preferences. Engine is the stand-in's own door for the host (the example), which builds
// the scenes, feeds the frame's input and reads the GUI calls; Unity has no such class.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		// Set by the host: builds level n with new GameObjects; prefabs are handed to Prefab.
		public static Action<int> buildScene;
		public static bool quit;
		// The frame's input, set by the host: a touch and click in GUI pixels from the top-left,
		// a key going down, the horizontal axis and the device's tilt.
		public static Vector2? tap;
		public static string keyDown;
		public static float axis;
		public static Vector3 tilt;
		// The scene's objects in creation order, and the last frame's GUI calls.
		public static List<GameObject> scene = new List<GameObject>();
		public static List<GuiCall> gui = new List<GuiCall>();

		internal static Vector2? click;
		internal static List<GameObject> destroyed = new List<GameObject>();
		internal static List<(MonoBehaviour script, string method, float due)> invokes = new List<(MonoBehaviour, string, float)>();
		internal static float time, frameTime, fixedTime;
		internal static bool inFixedStep;
		static bool loading;
		internal static int pendingLevel = -1;
		internal static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		static List<MonoBehaviour> starting = new List<MonoBehaviour>();

		// Takes an object and its children out of the scene: it is kept only to be instantiated.
		public static GameObject Prefab(GameObject prefab)
		{
			prefab.prefab = true;
			scene.Remove(prefab);
			foreach (Transform child in prefab.transform)
				Prefab(child.gameObject);
			return prefab;
		}

		// Every scene object but the DontDestroyOnLoad ones goes; the host builds the level, then
		// each script wakes, and each starts before its first update.
		public static void Load(int n)
		{
			pendingLevel = -1;
			foreach (GameObject o in scene.Where(o => o.transform.parent == null && !o.kept).ToArray())
				Remove(o);
			loading = true;
			buildScene(n);
			loading = false;
			foreach (GameObject o in scene.ToArray())
				Awaken(o);
		}

		public static void Frame(float deltaTime)
		{
			frameTime = deltaTime * Time.timeScale;
			time += frameTime;
			foreach (MonoBehaviour script in starting.ToArray())
			{
				if (script.gameObject.activeInHierarchy)
				{
					starting.Remove(script);
					script.started = true;
					Send(script, "Start", null);
				}
			}
			for (fixedTime += frameTime; fixedTime >= 0.0199f; fixedTime -= 0.02f)
			{
				inFixedStep = true;
				SendAll("FixedUpdate");
				Physics.Step(0.02f);
				inFixedStep = false;
			}
			SendAll("Update");
			foreach (var call in invokes.Where(c => c.due <= time).ToArray())
			{
				invokes.Remove(call);
				if (scene.Contains(call.script.gameObject))
					Send(call.script, call.method, null);
			}
			gui.Clear();
			click = tap;
			SendAll("OnGUI");
			tap = null;
			keyDown = null;
			foreach (GameObject o in destroyed.ToArray())
				Remove(o);
			destroyed.Clear();
			if (pendingLevel >= 0)
				Load(pendingLevel);
		}

		static void Remove(GameObject o)
		{
			scene.Remove(o);
			foreach (Transform child in o.transform)
				Remove(child.gameObject);
		}

		// First activation of a scene object: Awake now, Start before its first update.
		internal static void Awaken(GameObject o)
		{
			if (loading || o.prefab || !o.activeInHierarchy)
				return;
			foreach (MonoBehaviour script in o.components.OfType<MonoBehaviour>().Where(s => !s.awake).ToArray())
			{
				script.awake = true;
				starting.Add(script);
				Send(script, "Awake", null);
			}
			foreach (Transform child in o.transform)
				Awaken(child.gameObject);
		}

		static void SendAll(string method)
		{
			foreach (GameObject o in scene.ToArray())
			{
				foreach (MonoBehaviour script in o.components.OfType<MonoBehaviour>().ToArray())
				{
					if (script.started && o.activeInHierarchy)
						Send(script, method, null);
				}
			}
		}

		// Calls the script's method of that name, private ones too; one without parameters ignores
		// the value.
		internal static void Send(MonoBehaviour script, string method, object value)
		{
			MethodInfo m = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null)
				m.Invoke(script, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : new[] { value }, null);
		}

		internal static List<Collider> Colliders()
		{
			return scene.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<Collider>()).ToList();
		}
	}

	public static class Physics
	{
		const float gravity = 9.81f;

		// Moves every active rigidbody, then sends OnTriggerEnter to both sides of each overlap
		// that began in this step, where one side has a rigidbody.
		internal static void Step(float dt)
		{
			foreach (Rigidbody body in Engine.scene.Where(o => o.activeInHierarchy).Select(o => o.rigidbody).Where(b => b != null).ToArray())
			{
				if (body.useGravity)
					body.velocity.y -= gravity * dt;
				body.velocity = body.velocity + body.force * (dt / body.mass);
				body.force = new Vector3();
				body.position = body.position + body.velocity * dt;
			}
			List<Collider> colliders = Engine.Colliders();
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < colliders.Count; i++)
			{
				for (int j = i + 1; j < colliders.Count; j++)
				{
					Collider a = colliders[i], b = colliders[j];
					if ((a.rigidbody != null || b.rigidbody != null) && Overlap(a.transform, b.transform))
						now.Add((a, b));
				}
			}
			foreach ((Collider a, Collider b) in now.Where(p => !Engine.touching.Contains(p)).ToArray())
			{
				Enter(a, b);
				Enter(b, a);
			}
			Engine.touching = now;
		}

		static void Enter(Collider self, Collider other)
		{
			if (!self.gameObject.activeInHierarchy)
				return;
			foreach (MonoBehaviour script in self.gameObject.components.OfType<MonoBehaviour>().ToArray())
				Engine.Send(script, "OnTriggerEnter", other);
		}

		static bool Overlap(Transform a, Transform b)
		{
			for (int axis = 0; axis < 3; axis++)
			{
				if (Math.Abs(a.position[axis] - b.position[axis]) >= (Math.Abs(a.localScale[axis]) + Math.Abs(b.localScale[axis])) / 2)
					return false;
			}
			return true;
		}

		// Whether the segment from origin meets a collider; colliders around the origin are passed.
		public static bool Raycast(Vector3 origin, Vector3 direction, float distance)
		{
			foreach (Collider c in Engine.Colliders())
			{
				float near = 0, far = distance;
				bool inside = true;
				for (int axis = 0; axis < 3; axis++)
				{
					float from = origin[axis] - c.transform.position[axis], half = Math.Abs(c.transform.localScale[axis]) / 2;
					inside &= Math.Abs(from) < half;
					if (direction[axis] == 0)
					{
						if (Math.Abs(from) >= half)
							far = -1;
						continue;
					}
					float t1 = (-half - from) / direction[axis], t2 = (half - from) / direction[axis];
					near = Math.Max(near, Math.Min(t1, t2));
					far = Math.Min(far, Math.Max(t1, t2));
				}
				if (!inside && near <= far)
					return true;
			}
			return false;
		}
	}

	public static class Time
	{
		public static float timeScale = 1;

		// Inside FixedUpdate the fixed step, elsewhere the frame's scaled time.
		public static float deltaTime
		{
			get { return Engine.inFixedStep ? 0.02f : Engine.frameTime; }
		}
	}

	public enum KeyCode
	{
		Escape
	}

	public struct Touch
	{
		public Vector2 position;
	}

	public static class Input
	{
		public static int touchCount
		{
			get { return Engine.tap == null ? 0 : 1; }
		}

		// As on a device, touch positions count from the bottom-left of the screen.
		public static Touch GetTouch(int index)
		{
			return new Touch { position = new Vector2(Engine.tap.Value.x, Screen.height - Engine.tap.Value.y) };
		}

		public static bool GetKeyDown(string name)
		{
			return name == Engine.keyDown;
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return GetKeyDown(key.ToString().ToLowerInvariant());
		}

		public static float GetAxis(string axisName)
		{
			return axisName == "Horizontal" ? Engine.axis : 0;
		}

		public static Vector3 acceleration
		{
			get { return Engine.tilt; }
		}
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
		public const int SystemSetting = -2;
	}

	public static class Screen
	{
		public static int width = 720, height = 1280;
		public static int sleepTimeout;
	}

	public static class Application
	{
		public static void LoadLevel(int index)
		{
			Engine.pendingLevel = index;
		}

		// The host ends the program after the frame.
		public static void Quit()
		{
			Engine.quit = true;
		}
	}

	// Kept in a small file in the working folder, so that values survive a restart.
	public static class PlayerPrefs
	{
		const string file = "PlayerPrefs.txt";
		static Dictionary<string, int> values;

		static Dictionary<string, int> Values
		{
			get
			{
				if (values == null)
					values = File.Exists(file) ? File.ReadAllLines(file).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1])) : new Dictionary<string, int>();
				return values;
			}
		}

		public static int GetInt(string key, int defaultValue)
		{
			int value;
			return Values.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			Values[key] = value;
			File.WriteAllLines(file, values.Select(p => p.Key + "=" + p.Value));
		}
	}
}
