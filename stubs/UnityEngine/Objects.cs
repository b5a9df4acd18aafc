// Stand-in for the game engine's object model (Unity): Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform and RectTransform, with the engine's rules for destroyed objects,
// Find, components, activation and coroutines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute { }

	public class Object
	{
		internal bool destroyed;
		string objectName = "";

		public virtual string name { get { return objectName; } set { objectName = value; } }

		static bool IsNull(Object o) => ReferenceEquals(o, null) || o.destroyed;
		public static bool operator ==(Object a, Object b) => IsNull(a) || IsNull(b) ? IsNull(a) && IsNull(b) : ReferenceEquals(a, b);
		public static bool operator !=(Object a, Object b) => !(a == b);
		public static implicit operator bool(Object o) => !IsNull(o);
		public override bool Equals(object o) => ReferenceEquals(this, o) || o == null && destroyed;
		public override int GetHashCode() => System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);
		public override string ToString() => name;

		public static void Destroy(Object obj) => Engine.ScheduleDestroy(obj, 0);
		public static void Destroy(Object obj, float t) => Engine.ScheduleDestroy(obj, t);
		public static void DestroyObject(Object obj) => Engine.ScheduleDestroy(obj, 0);
		public static void DestroyObject(Object obj, float t) => Engine.ScheduleDestroy(obj, t);

		public static void DontDestroyOnLoad(Object obj)
		{
			GameObject go = obj is Component c ? c.gameObject : obj as GameObject;
			if (go)
				go.transform.root.gameObject.kept = true;
		}

		public static Object Instantiate(Object original) => Engine.Clone(original, null, null);
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => Engine.Clone(original, position, rotation);
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true, kept, asset;
		string objectTag = "Untagged";

		public GameObject() : this("New Game Object") { }

		public GameObject(string name)
		{
			this.name = name;
			components.Add(new Transform { owner = this });
			Engine.objects.Add(this);
		}

		public Transform transform => (Transform)components[0];
		public GameObject gameObject => this;
		/// <summary>
		/// Any string is accepted as a tag in this stub, unlike Unity, which reports an error for a
		/// tag that is not defined.
		/// </summary>
		public string tag { get { return objectTag; } set { objectTag = value; } }
		public bool activeSelf => active;
		public bool activeInHierarchy => !destroyed && active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		/// <summary>Adds a component. A Transform type replaces this object's transform (RectTransform for UI).</summary>
		public Component AddComponent(Type type)
		{
			// Nothing runs on the new component here; Unity calls Awake, and OnEnable when
			// enabled, during AddComponent on an active object.
			Component c = (Component)Activator.CreateInstance(type);
			c.owner = this;
			if (c is Transform t)
			{
				Transform old = transform;
				t.localPosition = old.localPosition;
				t.localRotation = old.localRotation;
				t.parentTransform = old.parentTransform;
				t.children.AddRange(old.children);
				foreach (Transform child in t.children)
					child.parentTransform = t;
				if (old.parentTransform != null)
					old.parentTransform.children[old.parentTransform.children.IndexOf(old)] = t;
				components[0] = t;
			}
			else
				components.Add(c);
			return c;
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		public Component GetComponent(Type type) => components.FirstOrDefault(c => !c.destroyed && type.IsInstanceOfType(c));
		public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));
		public T[] GetComponents<T>() => Live.OfType<T>().ToArray();
		public T[] GetComponentsInChildren<T>() => transform.GetComponentsInChildren<T>();
		internal IEnumerable<Component> Live => components.Where(c => !c.destroyed).ToList();

		public void SetActive(bool value)
		{
			if (active == value)
				return;
			active = value;
			// Deactivating only stops the coroutines of scripts in the hierarchy; Unity also calls
			// OnDisable on them, which this stub does not do here.
			if (!value)
				foreach (Transform t in transform.SelfAndDescendants())
					foreach (MonoBehaviour b in t.gameObject.components.OfType<MonoBehaviour>())
						Engine.StopCoroutines(b, null);
			else if (!asset)
				Engine.Wake(this);
		}

		/// <summary>The first active object of this name, or at this path ("/" anchors the path at a root).</summary>
		public static GameObject Find(string name)
		{
			GameObject go = Engine.FindByPath(name, false);
			return go != null && go.activeInHierarchy ? go : null;
		}

		/// <summary>
		/// A tag that is not defined just gives an empty array in this stub; Unity throws for it.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.SceneObjects().Where(g => g.activeInHierarchy && g.tag == tag).ToArray();
		public static GameObject FindGameObjectWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();
	}

	public class Component : Object
	{
		internal GameObject owner;

		public GameObject gameObject => owner;
		public Transform transform => owner.transform;
		public override string name { get { return owner.name; } set { owner.name = value; } }
		public string tag { get { return owner.tag; } set { owner.tag = value; } }
		public Component GetComponent(Type type) => owner.GetComponent(type);
		public T GetComponent<T>() => owner.GetComponent<T>();

		/// <summary>This object's components of type T, then those of its active children, depth first.</summary>
		public T[] GetComponentsInChildren<T>()
		{
			List<T> found = new List<T>();
			foreach (Transform t in transform.SelfAndDescendants())
				if (t.gameObject.activeInHierarchy)
					found.AddRange(t.gameObject.Live.OfType<T>());
			return found.ToArray();
		}
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;
		/// <summary>
		/// Setting enabled only changes the flag in this stub; Unity also calls OnEnable or
		/// OnDisable on a MonoBehaviour of an active object.
		/// </summary>
		public bool enabled { get { return isEnabled; } set { isEnabled = value; } }
		public bool isActiveAndEnabled => enabled && owner.activeInHierarchy;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine, null);

		public Coroutine StartCoroutine(string methodName) => StartNamed(methodName, new object[0]);
		public Coroutine StartCoroutine(string methodName, object value) => StartNamed(methodName, new[] { value });

		Coroutine StartNamed(string methodName, object[] args)
		{
			var m = Engine.FindMethod(GetType(), methodName, args.Length);
			if (m == null)
			{
				Engine.Error("Coroutine '" + methodName + "' couldn't be started!");
				return null;
			}
			return Engine.StartCoroutine(this, (IEnumerator)m.Invoke(this, args), methodName);
		}

		public void StopCoroutine(string methodName) => Engine.StopCoroutines(this, methodName);
		public void StopAllCoroutines() => Engine.StopCoroutines(this, null);
		public void Invoke(string methodName, float time) => Engine.Invoke(this, methodName, time);
	}

	public class Transform : Component, IEnumerable
	{
		internal Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition = Vector3.zero;
		public Quaternion localRotation = Quaternion.identity;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				if (parentTransform != null)
					parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null)
					value.children.Add(this);
				position = p;
				rotation = r;
			}
		}

		public Transform root => parentTransform == null ? this : parentTransform.root;

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition; }
			set { localPosition = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position); }
		}

		public Quaternion rotation
		{
			get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
			set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
		}

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Vector3 forward => rotation * Vector3.forward;

		/// <summary>Moves along this object's own axes.</summary>
		public void Translate(Vector3 v) { position = position + rotation * v; }

		/// <summary>Turns about this object's own axes.</summary>
		public void Rotate(float x, float y, float z) { localRotation = localRotation * Quaternion.Euler(x, y, z); }

		public void LookAt(Vector3 target) { rotation = Quaternion.LookRotation(target - position); }
		public void LookAt(Transform target) { LookAt(target.position); }

		public void DetachChildren()
		{
			foreach (Transform child in children.ToList())
				child.parent = null;
		}

		/// <summary>A child at this path, inactive ones included; "/X" is the root object X.</summary>
		public Transform Find(string path)
		{
			if (path.StartsWith("/"))
			{
				GameObject go = Engine.FindByPath(path, true);
				return go == null ? null : go.transform;
			}
			Transform t = this;
			foreach (string part in path.Split('/'))
			{
				t = t.children.FirstOrDefault(c => !c.destroyed && c.name == part);
				if (t == null)
					return null;
			}
			return t;
		}

		internal IEnumerable<Transform> SelfAndDescendants()
		{
			yield return this;
			foreach (Transform child in children.ToList())
				foreach (Transform t in child.SelfAndDescendants())
					yield return t;
		}

		public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();
	}

	public class RectTransform : Transform
	{
		public Vector2 sizeDelta;
		/// <summary>
		/// The rect is always centred on the object and sized by sizeDelta alone; in Unity it
		/// depends on the pivot and the anchors too, and equals sizeDelta only when the anchors
		/// coincide.
		/// </summary>
		public Rect rect => new Rect(-sizeDelta.x / 2, -sizeDelta.y / 2, sizeDelta.x, sizeDelta.y);
	}

	public sealed class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal string methodName;
		internal double resumeAt, realResumeAt;
		internal int resumeFrame;
		internal WWW request;
		internal bool finished;
	}

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	/// <summary>Waits real time: it elapses while Time.timeScale is 0 too.</summary>
	public sealed class WaitForSecondsRealtime : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSecondsRealtime(float seconds) { this.seconds = seconds; }
	}
}
