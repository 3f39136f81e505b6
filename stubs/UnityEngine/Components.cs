// Stand-in for the Unity engine: the built-in components and the blank assets (textures, fonts,
// skins, clips) that stand for the game's missing art.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum ForceMode
	{
		Force
	}

	// A force acts over the next physics step only: the velocity changes at that step, not here.
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public float mass = 1;
		public bool useGravity = true;
		internal Vector3 force;

		public Vector3 position
		{
			get { return transform.position; }
			set { transform.position = value; }
		}

		public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force)
		{
			this.force = this.force + force;
		}
	}

	// A box trigger sized by the transform's position and localScale.
	public class Collider : Component
	{
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
	}

	public class TrailRenderer : Renderer
	{
	}

	public class Material : Object
	{
		public Texture2D mainTexture;
		public Vector2 mainTextureOffset;

		public Material()
		{
		}

		public Material(Material source)
		{
			name = source.name;
			mainTexture = source.mainTexture;
			mainTextureOffset = source.mainTextureOffset;
		}
	}

	public class Texture2D : Object
	{
	}

	public class Font : Object
	{
	}

	public class GUISkin : Object
	{
	}

	public class GUIElement : Component
	{
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		public bool mute;

		public void PlayOneShot(AudioClip clip)
		{
			if (!mute && !AudioListener.pause)
				Console.WriteLine("sound " + clip.name);
		}

		// One-shot sounds are not kept playing by the stand-in, so there is nothing to stop.
		public void Stop()
		{
		}
	}

	public static class AudioListener
	{
		public static bool pause;
	}

	public class Animator : Component
	{
		Dictionary<string, bool> parameters = new Dictionary<string, bool>();

		public void SetBool(string name, bool value)
		{
			parameters[name] = value;
		}
	}

	public class WaitForSeconds
	{
		public WaitForSeconds(float seconds)
		{
		}
	}
}
