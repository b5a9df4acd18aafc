// Stand-in for the game engine's built-in components (Unity). There is no renderer, physics or
// audio: each keeps the state that the scripts set and read, and playing a sound or an animation
// prints one line.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
	}

	public class BoxCollider : Collider { }
	public class CapsuleCollider : Collider { }
	public class CharacterController : Collider { }

	[System.Flags]
	public enum RigidbodyConstraints
	{
		None = 0, FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8, FreezeRotationX = 16, FreezeRotationY = 32,
		FreezeRotationZ = 64, FreezePosition = 14, FreezeRotation = 112, FreezeAll = 126
	}

	public class Rigidbody : Component
	{
		public bool useGravity = true;
		public RigidbodyConstraints constraints;
		public Vector3 velocity;

		/// <summary>A force for one physics step on a unit mass.</summary>
		public void AddForce(Vector3 force) { velocity = velocity + force * 0.02f; }
	}

	public class Collision
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public Collider collider => gameObject.GetComponent<Collider>();
	}

	public class AnimationState
	{
		public string name;
		public float speed = 1;
	}

	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public string clip = "";
		public bool isPlaying => clip != "";

		public AnimationState this[string name]
		{
			get
			{
				// An unknown name makes a new state here, unlike Unity, whose indexer gives null
				// for a clip the component lacks.
				if (!states.TryGetValue(name, out AnimationState s))
					states[name] = s = new AnimationState { name = name };
				return s;
			}
		}

		/// <summary>
		/// Always returns true and checks for no clip, whereas Unity's Play returns false when the
		/// animation can't be played.
		/// </summary>
		public bool Play(string name) { Show("play", name); return true; }
		public void CrossFade(string name) { Show("crossfade", name); }
		public void Stop() { clip = ""; }

		public void Stop(string name)
		{
			if (clip == name)
				clip = "";
		}

		void Show(string how, string name)
		{
			clip = name;
			Engine.Log("anim: " + Engine.PathOf(gameObject) + " " + how + " " + name);
		}
	}

	public class AudioClip : Object { }
	public class Texture : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool isPlaying;

		public void Play()
		{
			isPlaying = true;
			Engine.Log("sound: " + Engine.PathOf(gameObject));
		}

		public void Stop() { isPlaying = false; }

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume)
		{
			Engine.Log("sound: " + (clip == null ? "none" : clip.name) + " at " + position);
		}
	}

	public class Camera : Behaviour
	{
		public Rect rect = new Rect(0, 0, 1, 1);
	}

	public class Canvas : Behaviour { }
}

namespace UnityEngine.UI
{
	public class RawImage : Behaviour
	{
		public Texture texture;
	}

	public class Text : Behaviour
	{
		public string text = "";
	}

	public class Button : Behaviour
	{
		public bool interactable = true;
	}

	public class Scrollbar : Behaviour
	{
		public float size;
	}
}
