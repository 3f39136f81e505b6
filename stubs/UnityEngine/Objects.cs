// Stand-in for the Unity engine: objects, components, scripts and the transform hierarchy.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static Object Instantiate(Object original)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			return Instantiate(original, source.transform.position, Quaternion.identity);
		}

		// Deep copy of the object with its children and components; references inside the copied
		// hierarchy point at the copies, and each renderer gets its own material.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			Dictionary<object, object> copies = new Dictionary<object, object>();
			GameObject clone = Copy(source, null, copies);
			clone.name = source.name + "(Clone)";
			foreach (KeyValuePair<object, object> pair in copies.ToArray())
			{
				if (pair.Key is Transform || pair.Key is GameObject)
					continue;
				for (Type type = pair.Key.GetType(); type != typeof(Component) && type != typeof(MonoBehaviour); type = type.BaseType)
				{
					foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						object value = field.GetValue(pair.Key);
						if (value != null && copies.ContainsKey(value))
							value = copies[value];
						else if (value is Material)
							value = new Material((Material)value);
						field.SetValue(pair.Value, value);
					}
				}
			}
			// The rotation argument is ignored here, unlike Unity, which gives the clone that
			// rotation.
			clone.transform.position = position;
			Engine.Awaken(clone);
			// Cloning any component other than a Transform gives back the GameObject here, unlike
			// Unity, which returns the clone's matching component.
			return original is Transform ? clone.transform : (Object)clone;
		}

		static GameObject Copy(GameObject source, Transform parent, Dictionary<object, object> copies)
		{
			GameObject clone = new GameObject(source.name);
			clone.tag = source.tag;
			clone.active = source.active;
			clone.transform.parent = parent;
			clone.transform.localPosition = source.transform.localPosition;
			clone.transform.localScale = source.transform.localScale;
			copies[source] = clone;
			copies[source.transform] = clone.transform;
			foreach (Component component in source.components.Skip(1))
			{
				Component copy = (Component)Activator.CreateInstance(component.GetType());
				copy.gameObject = clone;
				clone.components.Add(copy);
				copies[component] = copy;
			}
			foreach (Transform child in source.transform)
				Copy(child.gameObject, clone.transform, copies);
			return clone;
		}

		// Deferred to the end of the frame: the scripts read the object after destroying it.
		public static void Destroy(Object obj)
		{
			// Only GameObjects are accepted here: a component throws on this cast, unlike Unity,
			// which destroys just that component.
			Engine.destroyed.Add((GameObject)obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			((GameObject)target).kept = true;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		internal List<Component> components = new List<Component>();
		internal bool active = true, kept, prefab;

		public GameObject(string name)
		{
			this.name = name;
			components.Add(new Transform { gameObject = this });
			Engine.scene.Add(this);
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy
		{
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			active = value;
			Engine.Awaken(this);
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		// Public GUIStyle fields left empty get a new style, as the engine's serializer gives them.
		public Component AddComponent(Type type)
		{
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			foreach (FieldInfo field in type.GetFields())
			{
				if (field.FieldType == typeof(GUIStyle) && field.GetValue(component) == null)
					field.SetValue(component, new GUIStyle());
			}
			Engine.Awaken(this);
			return component;
		}

		public void BroadcastMessage(string methodName, object value)
		{
			foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToArray())
				Engine.Send(script, methodName, value);
			foreach (Transform child in transform)
				child.gameObject.BroadcastMessage(methodName, value);
		}

		public static GameObject Find(string name)
		{
			return Engine.scene.Find(o => o.name == name && o.activeInHierarchy);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return Engine.scene.Find(o => o.tag == tag && o.activeInHierarchy);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		public T GetComponentInChildren<T>() where T : Component
		{
			// Inactive children are searched too here, unlike Unity's default, which skips
			// inactive objects.
			T found = GetComponent<T>();
			foreach (Transform child in transform)
				found = found ?? child.GetComponentInChildren<T>();
			return found;
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool awake, started;

		public static void print(object message)
		{
			Console.WriteLine(message);
		}

		// The delay is in scaled time, so nothing invoked comes due while Time.timeScale is 0.
		public void Invoke(string methodName, float time)
		{
			Engine.invokes.Add((this, methodName, Engine.time + time));
		}

		public void StartCoroutine(string methodName)
		{
			// This only calls the method, so the body of an IEnumerator method never runs, unlike
			// Unity, which steps the coroutine through its yields.
			Engine.Send(this, methodName, null);
		}
	}

	public class Transform : Component, IEnumerable
	{
		Transform parentTransform;
		internal List<Transform> children = new List<Transform>();
		internal Vector3 localPosition, rotation;
		public Vector3 localScale = new Vector3(1, 1, 1);

		// World position: a child keeps its offset from its parent.
		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 world = position;
				if (parentTransform != null)
					parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null)
					value.children.Add(this);
				position = world;
			}
		}

		public Transform FindChild(string name)
		{
			return children.Find(c => c.gameObject.name == name);
		}

		public IEnumerator GetEnumerator()
		{
			return children.ToArray().GetEnumerator();
		}

		public void Translate(float x, float y, float z)
		{
			position = position + new Vector3(x, y, z);
		}

		public void Translate(Vector3 translation)
		{
			position = position + translation;
		}

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			rotation = rotation + new Vector3(xAngle, yAngle, zAngle);
		}
	}
}
