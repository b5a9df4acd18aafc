// Stand-in for the game engine's player loop (Unity): the loaded scene, object wake-up, the frame
// (Start, Update, coroutines, LateUpdate, due destroys, scene load), messages, Instantiate, and the
// calls through which the host program builds scenes and feeds input.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<(MonoBehaviour owner, string method, double due)> invokes = new List<(MonoBehaviour, string, double)>();
		static readonly Dictionary<Object, double> destroys = new Dictionary<Object, double>();
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		internal static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
		static string pendingLoad;
		static double now, realNow;

		/// <summary>Where the event lines go: one line for each thing a player would see or hear.</summary>
		public static Action<string> Output = Console.WriteLine;
		public static bool QuitRequested { get; set; }

		public static void Log(string line) => Output(line);
		public static void Error(string message) => Output("error: " + message);

		/// <summary>Back to a fresh start: no objects, scenes, prefabs or saved values, time scale 1.</summary>
		public static void Reset()
		{
			foreach (GameObject go in objects.ToList())
				DestroyNow(go);
			objects.Clear();
			coroutines.Clear();
			invokes.Clear();
			destroys.Clear();
			scenes.Clear();
			prefabs.Clear();
			pendingLoad = null;
			QuitRequested = false;
			PlayerPrefs.values.Clear();
			Time.timeScale = 1;
			Time.deltaTime = 0;
			Time.time = 0;
			now = realNow = 0;
			Time.frameCount = 0;
			Input.Clear();
			Application.online = true;
			Random.InitState(0);
		}

		public static void RegisterScene(string name, Action build) { scenes[name] = build; }

		/// <summary>Takes a built object out of the scene and keeps it as a prefab under this name.</summary>
		public static GameObject RegisterPrefab(string name, GameObject go)
		{
			foreach (Transform t in go.transform.SelfAndDescendants())
			{
				t.gameObject.asset = true;
				objects.Remove(t.gameObject);
			}
			if (name != null)
				prefabs[name] = go;
			return go;
		}

		/// <summary>The object's path from its root, as Find takes it.</summary>
		public static string PathOf(GameObject go) => go.transform.parent == null ? go.name : PathOf(go.transform.parent.gameObject) + "/" + go.name;

		public static bool HasScene(string name) => scenes.ContainsKey(name);

		internal static void RequestLoad(string name)
		{
			if (!scenes.ContainsKey(name))
				Error("Scene '" + name + "' couldn't be loaded");
			else
				pendingLoad = name;
		}

		/// <summary>Destroys every object not kept across loads, builds the named scene and wakes it.</summary>
		public static void Load(string name)
		{
			pendingLoad = null;
			foreach (GameObject go in SceneRoots().Where(g => !g.kept))
				DestroyNow(go);
			Log("scene: " + name);
			scenes[name]();
			foreach (GameObject go in SceneRoots())
				Wake(go);
		}

		/// <summary>The scene's root objects, in the order they were made.</summary>
		public static IEnumerable<GameObject> SceneRoots() => objects.Where(g => g.transform.parent == null && !g.destroyed).ToList();

		/// <summary>An object at this path as GameObject.Find takes it, inactive ones included.</summary>
		public static GameObject FindAny(string path) => FindByPath(path, true);

		internal static IEnumerable<GameObject> SceneObjects()
		{
			foreach (GameObject root in SceneRoots())
				foreach (Transform t in root.transform.SelfAndDescendants())
					yield return t.gameObject;
		}

		internal static GameObject FindByPath(string path, bool includeInactive)
		{
			bool anchored = path.StartsWith("/");
			string[] parts = path.TrimStart('/').Split('/');
			IEnumerable<GameObject> starts = SceneObjects().Where(g => g.name == parts[0] && (!anchored || g.transform.parent == null));
			foreach (GameObject start in starts)
			{
				GameObject found = Walk(start.transform, parts, 1, includeInactive);
				if (found != null)
					return found;
			}
			return null;
		}

		static GameObject Walk(Transform t, string[] parts, int i, bool includeInactive)
		{
			if (i == parts.Length)
				return includeInactive || t.gameObject.activeInHierarchy ? t.gameObject : null;
			foreach (Transform child in t.children.Where(c => !c.destroyed && c.name == parts[i]))
			{
				GameObject found = Walk(child, parts, i + 1, includeInactive);
				if (found != null)
					return found;
			}
			return null;
		}

		/// <summary>Awake for every script in this hierarchy that is active and not yet awake.</summary>
		internal static void Wake(GameObject go)
		{
			foreach (Transform t in go.transform.SelfAndDescendants())
				if (t.gameObject.activeInHierarchy)
					foreach (MonoBehaviour b in t.gameObject.Live.OfType<MonoBehaviour>())
						if (!b.awoken)
						{
							b.awoken = true;
							// Only Awake is called here; Unity also calls OnEnable right after
							// Awake for an enabled script, which nothing in this stub does.
							Call(b, "Awake");
						}
		}

		/// <summary>One frame of dt seconds: Start, Update, coroutines and invokes, LateUpdate, then due destroys and a pending load.</summary>
		public static void Frame(float dt)
		{
			Time.frameCount++;
			Time.deltaTime = dt * Time.timeScale;
			now += (double)dt * Time.timeScale;
			realNow += dt;
			Time.time = (float)now;
			Input.BeginFrame();
			for (List<MonoBehaviour> fresh; (fresh = Behaviours().Where(b => b.awoken && !b.started && b.isActiveAndEnabled).ToList()).Count > 0;)
				foreach (MonoBehaviour b in fresh)
				{
					b.started = true;
					Call(b, "Start");
				}
			foreach (MonoBehaviour b in Behaviours().Where(b => b.started).ToList())
				if (!b.destroyed && b.isActiveAndEnabled)
					Call(b, "Update");
			// Coroutines step whatever their owner's active state, whereas in Unity deactivating
			// the object stops its coroutines.
			foreach (Coroutine co in coroutines.ToList())
				if (!co.finished && (co.request != null ? co.request.isDone : co.resumeFrame <= Time.frameCount && co.resumeAt <= now + 1e-6 && co.realResumeAt <= realNow + 1e-6))
					Step(co);
			coroutines.RemoveAll(c => c.finished);
			foreach (var inv in invokes.Where(i => i.due <= now + 1e-6).ToList())
			{
				invokes.Remove(inv);
				if (inv.owner)
					Call(inv.owner, inv.method);
			}
			foreach (MonoBehaviour b in Behaviours().Where(b => b.started).ToList())
				if (!b.destroyed && b.isActiveAndEnabled)
					Call(b, "LateUpdate");
			Input.EndFrame();
			EndOfFrame();
		}

		/// <summary>What the engine does at the end of a frame: due destroys, then a pending scene load.</summary>
		public static void EndOfFrame()
		{
			foreach (var d in destroys.Where(d => d.Value <= now + 1e-6).ToList())
			{
				destroys.Remove(d.Key);
				DestroyNow(d.Key);
			}
			if (pendingLoad != null)
				Load(pendingLoad);
		}

		static IEnumerable<MonoBehaviour> Behaviours() => SceneObjects().SelectMany(g => g.Live.OfType<MonoBehaviour>());

		internal static void ScheduleDestroy(Object obj, float t)
		{
			if (!obj)
				return;
			double due = now + t;
			if (!destroys.TryGetValue(obj, out double was) || due < was)
				destroys[obj] = due;
		}

		static void DestroyNow(Object obj)
		{
			if (obj is GameObject go)
			{
				if (go.destroyed)
					return;
				foreach (Transform t in go.transform.SelfAndDescendants().ToList())
				{
					foreach (Component c in t.gameObject.components.ToList())
						DestroyNow(c);
					t.gameObject.destroyed = true;
					objects.Remove(t.gameObject);
				}
				go.transform.parentTransform?.children.Remove(go.transform);
			}
			else if (obj is Component c && !c.destroyed)
			{
				// No OnDisable or OnDestroy is called on a script removed here, unlike Unity,
				// which calls OnDestroy when a script or its object is destroyed.
				c.destroyed = true;
				if (!(c is Transform))
					c.owner.components.Remove(c);
				if (c is MonoBehaviour b)
					StopCoroutines(b, null);
			}
			else if (obj != null)
				obj.destroyed = true;
		}

		internal static MethodInfo FindMethod(Type type, string name, int parameters)
		{
			for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				MethodInfo m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(x => x.Name == name && x.GetParameters().Length == parameters);
				if (m != null)
					return m;
			}
			return null;
		}

		/// <summary>Calls a script's method if it has one; an exception is printed as an error line, as the engine does.</summary>
		public static void Call(MonoBehaviour b, string method, params object[] args)
		{
			MethodInfo m = FindMethod(b.GetType(), method, args.Length);
			if (m == null)
				return;
			try
			{
				object result = m.Invoke(b, args);
				if (result is IEnumerator routine)
					StartCoroutine(b, routine, method);
			}
			catch (TargetInvocationException e)
			{
				Error(e.InnerException.GetType().Name + ": " + e.InnerException.Message + " (" + b.GetType().Name + "." + method + " on " + b.name + ")");
			}
		}

		/// <summary>Sends a message to every script on the object, enabled or not.</summary>
		public static void SendMessage(GameObject go, string method, object arg)
		{
			foreach (MonoBehaviour b in go.Live.OfType<MonoBehaviour>().ToList())
				Call(b, method, arg);
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
		{
			if (!owner.gameObject.activeInHierarchy)
			{
				Error("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
				return null;
			}
			if (methodName == null)
			{
				string type = routine.GetType().Name;
				methodName = type.StartsWith("<") ? type.Substring(1, type.IndexOf('>') - 1) : type;
			}
			Coroutine co = new Coroutine { owner = owner, routine = routine, methodName = methodName };
			coroutines.Add(co);
			Step(co);
			return co;
		}

		static void Step(Coroutine co)
		{
			try
			{
				if (!co.routine.MoveNext())
				{
					co.finished = true;
					return;
				}
			}
			catch (Exception e)
			{
				co.finished = true;
				Error(e.GetType().Name + ": " + e.Message + " (" + co.owner.GetType().Name + "." + co.methodName + " on " + co.owner.name + ")");
				return;
			}
			object current = co.routine.Current;
			co.request = current as WWW;
			co.resumeFrame = Time.frameCount + 1;
			co.resumeAt = current is WaitForSeconds w ? now + w.seconds : 0;
			co.realResumeAt = current is WaitForSecondsRealtime r ? realNow + r.seconds : 0;
		}

		internal static void StopCoroutines(MonoBehaviour owner, string methodName)
		{
			foreach (Coroutine co in coroutines)
				if (co.owner == (object)owner && (methodName == null || co.methodName == methodName))
					co.finished = true;
		}

		internal static void Invoke(MonoBehaviour owner, string method, float time) { invokes.Add((owner, method, now + time)); }

		/// <summary>
		/// Copies a whole hierarchy with its components and their fields, pointing references inside
		/// it at the copies, names the copy "Name(Clone)" and wakes it.
		/// </summary>
		internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
		{
			GameObject source = original is Component oc ? oc.gameObject : (GameObject)original;
			var map = new Dictionary<Object, Object>();
			GameObject copy = CloneTree(source.transform, null, map);
			foreach (var pair in map.Where(p => p.Key is Component && !(p.Key is Transform)).ToList())
				CopyFields(pair.Key, pair.Value, map);
			copy.name = source.name + "(Clone)";
			copy.transform.localPosition = position ?? source.transform.localPosition;
			copy.transform.localRotation = rotation ?? source.transform.localRotation;
			Wake(copy);
			return map[original];
		}

		static GameObject CloneTree(Transform source, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject go = new GameObject(source.name) { tag = source.tag, active = source.gameObject.active };
			map[source.gameObject] = go;
			if (source is RectTransform rt)
				go.AddComponent<RectTransform>().sizeDelta = rt.sizeDelta;
			go.transform.localPosition = source.localPosition;
			go.transform.localRotation = source.localRotation;
			if (parent != null)
			{
				go.transform.parentTransform = parent;
				parent.children.Add(go.transform);
			}
			map[source] = go.transform;
			foreach (Component c in source.gameObject.Live.Where(c => !(c is Transform)))
			{
				Component cc = go.AddComponent(c.GetType());
				if (c is Behaviour b)
					((Behaviour)cc).enabled = b.enabled;
				map[c] = cc;
			}
			foreach (Transform child in source.children.Where(c => !c.destroyed))
				CloneTree(child, go.transform, map);
			return go;
		}

		static readonly Type[] engineBases = { typeof(Object), typeof(Component), typeof(Behaviour), typeof(MonoBehaviour) };

		static void CopyFields(Object from, Object to, Dictionary<Object, Object> map)
		{
			for (Type t = from.GetType(); !engineBases.Contains(t); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (!f.IsInitOnly)
						f.SetValue(to, MapValue(f.GetValue(from), map));
		}

		static object MapValue(object value, Dictionary<Object, Object> map)
		{
			if (value is Object o)
				return map.TryGetValue(o, out Object copy) ? copy : o;
			if (value is Array array)
			{
				Array result = (Array)array.Clone();
				for (int i = 0; i < result.Length; i++)
					result.SetValue(MapValue(array.GetValue(i), map), i);
				return result;
			}
			if (value is IList list && value.GetType().IsGenericType)
			{
				IList result = (IList)Activator.CreateInstance(value.GetType());
				foreach (object item in list)
					result.Add(MapValue(item, map));
				return result;
			}
			return value;
		}
	}
}
