// The host program: plays the engine's part. It builds the scenes, runs frames and turns typed
// commands into clicks, touches, contacts and device settings (shared/design.md, "The host").
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public class GameHost
{
	/// <summary>
	/// Taken once, when the class is first used: every static field of the assembly that holds
	/// Hero, with its value at that moment. Open generic types are skipped because their statics
	/// exist only per constructed type, and const and readonly fields because they are never
	/// written here.
	/// </summary>
	static readonly Dictionary<FieldInfo, object> startingStatics = typeof(Hero).Assembly.GetTypes()
		.Where(t => !t.IsGenericTypeDefinition)
		.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
		.Where(f => !f.IsLiteral && !f.IsInitOnly)
		.ToDictionary(f => f, f => f.GetValue(null));

	static readonly Type[] simpleTypes = { typeof(string), typeof(Vector2), typeof(Vector3), typeof(Quaternion), typeof(UnityEngine.Rect) };

	/// <summary>A fresh engine: no objects, no saved values, time scale 1, a fixed random seed.</summary>
	public GameHost(Action<string> output)
	{
		// Reset empties the scenes and prefabs, so Scenes.Register has to run after it; Register
		// also builds the prefabs again.
		Engine.Reset();
		// Puts back the values taken in startingStatics, so a second host in the same process does
		// not inherit static values the scripts changed under the first.
		foreach (var pair in startingStatics)
			pair.Key.SetValue(null, pair.Value);
		Engine.Output = output;
		Scenes.Register();
	}

	public bool Quit => Engine.QuitRequested;

	/// <summary>The start: the Splash scene and one frame.</summary>
	public void Start() => Run("load Splash");

	public void Run(string line)
	{
		// Words are split on runs of spaces; an empty line, or one whose first word starts with #,
		// does nothing.
		string[] a = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (a.Length == 0 || a[0].StartsWith("#"))
			return;
		try
		{
			Command(a, line.Trim());
		}
		catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException)
		{
			// A missing word (an index past the end) or a number that does not parse ends the
			// command here with one error line; whatever the command already did stays done.
			Engine.Error("bad arguments: " + line.Trim());
		}
	}

	void Command(string[] a, string line)
	{
		switch (a[0])
		{
			case "load":
				if (!Engine.HasScene(a[1]))
				{
					Engine.Error("no scene " + a[1]);
					return;
				}
				Engine.Load(a[1]);
				// One 0.02 s frame right after loading, so the new scene's Start methods have run
				// before the next command.
				Engine.Frame(0.02f);
				break;
			case "frames":
				// An optional third word sets the frame length: "frames 50 0.1" runs 50 frames of
				// 0.1 s, and the loop stops early once a quit is requested.
				float dt = a.Length > 2 ? Number(a[2]) : 0.02f;
				for (int i = int.Parse(a[1]); i > 0 && !Quit; i--)
					Engine.Frame(dt);
				break;
			case "press":
				// A last word that parses as an integer counts as an argument only when the line
				// has at least four words: "press Menu Script.Method 2" gives args {2}, path
				// Path(line, 1, 2) = "Menu" and target a[2].
				object[] args = a.Length > 3 && int.TryParse(a[a.Length - 1], out int number) ? new object[] { number } : new object[0];
				Press(Path(line, 1, 1 + args.Length), a[a.Length - 1 - args.Length], args);
				break;
			case "hit":
			case "touch":
				Contact(a[0] == "hit", a);
				break;
			case "key":
				Input.SetKey(a[2], a[1] == "down");
				break;
			case "drag":
				Input.Drag(Number(a[1]), Number(a[2]), Number(a[3]), Number(a[4]));
				break;
			case "stick":
				CNAbstractController.touch1 = a[1] == "on";
				break;
			case "online":
				Application.SetOnline(a[1] == "on");
				break;
			case "pref":
				PlayerPrefs.SetInt(a[1], int.Parse(a[2]));
				break;
			case "prefs":
				foreach (var pair in PlayerPrefs.All)
					Engine.Log(pair.Key + " = " + pair.Value);
				break;
			case "seed":
				UnityEngine.Random.InitState(int.Parse(a[1]));
				break;
			case "show":
				Show(Path(line, 1, 0));
				break;
			case "quit":
				Engine.QuitRequested = true;
				break;
			default:
				Engine.Error("unknown command " + a[0]);
				break;
		}
	}

	static float Number(string s) => float.Parse(s, CultureInfo.InvariantCulture);

	/// <summary>The words from index first up to count words before the end: object names may hold spaces ("Main Camera").</summary>
	static string Path(string line, int first, int fromEnd)
	{
		string[] a = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		// Skips the first words and keeps all but the last fromEnd: "show Main Camera" has three
		// words, so Skip(1).Take(3 - 1 - 0) gives "Main Camera"; runs of spaces come back as
		// single spaces.
		return string.Join(" ", a.Skip(first).Take(a.Length - first - fromEnd));
	}

	static GameObject Object(string path, bool activeOnly)
	{
		// Active-only lookups go through GameObject.Find; the others also reach inactive objects,
		// so show and press work on hidden ones.
		GameObject go = activeOnly ? GameObject.Find(path) : Engine.FindAny(path);
		if (go == null)
			Engine.Error("no " + (activeOnly ? "active " : "") + "object " + path);
		return go;
	}

	void Press(string path, string target, object[] args)
	{
		GameObject go = Object(path, false);
		if (go == null)
			return;
		string[] parts = target.Split('.');
		// The target is "ScriptClass.Method". The first script whose class name matches is used,
		// and a target without a dot asks for a method named "", which is never found.
		MonoBehaviour script = go.GetComponents<MonoBehaviour>().FirstOrDefault(b => b.GetType().Name == parts[0]);
		// The lookup is by exact argument types, so a parsed integer matches only a method taking
		// one int, and no argument matches only the parameterless overload.
		MethodInfo method = script?.GetType().GetMethod(parts.Length > 1 ? parts[1] : "", args.Select(arg => arg.GetType()).ToArray());
		if (method == null || !method.IsPublic)
		{
			Engine.Error("no button " + target + " on " + path);
			return;
		}
		Engine.Call(script, method.Name, args);
		// Ends the frame as a real click would, so a scene load or destroy that the handler asked
		// for happens before the next command.
		Engine.EndOfFrame();
	}

	/// <summary>A contact between two active objects with enabled colliders: the message reaches both.</summary>
	void Contact(bool collision, string[] a)
	{
		string phase = a.Length > 3 ? a[3] : "enter";
		string suffix = phase == "stay" ? "Stay" : phase == "exit" ? "Exit" : "Enter";
		GameObject first = Object(a[1], true), second = Object(a[2], true);
		if (first == null || second == null)
			return;
		// Only the first enabled collider of each object counts; if either object has none, the
		// contact is dropped without an error line.
		Collider c1 = first.GetComponents<Collider>().FirstOrDefault(c => c.enabled), c2 = second.GetComponents<Collider>().FirstOrDefault(c => c.enabled);
		if (c1 == null || c2 == null)
			return;
		if (collision)
		{
			Engine.SendMessage(first, "OnCollision" + suffix, new Collision { gameObject = second });
			Engine.SendMessage(second, "OnCollision" + suffix, new Collision { gameObject = first });
		}
		else
		{
			Engine.SendMessage(first, "OnTrigger" + suffix, c2);
			Engine.SendMessage(second, "OnTrigger" + suffix, c1);
		}
		Engine.EndOfFrame();
	}

	void Show(string path)
	{
		GameObject go = Object(path, false);
		if (go == null)
			return;
		Engine.Log(Engine.PathOf(go) + ": active " + go.activeInHierarchy + ", tag " + go.tag + ", position " + go.transform.position + ", rotation " + go.transform.eulerAngles);
		foreach (Component c in go.GetComponents<Component>())
		{
			Type type = c.GetType();
			var values = new List<string>();
			foreach (FieldInfo f in type.GetFields(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public).Where(f => f.DeclaringType != typeof(Transform)))
				if (Simple(f.FieldType))
					values.Add(f.Name + " = " + Format(f.GetValue(f.IsStatic ? null : c)));
			foreach (PropertyInfo p in type.GetProperties(BindingFlags.Instance | BindingFlags.Public))
				if (Simple(p.PropertyType) && p.GetIndexParameters().Length == 0 && p.DeclaringType != typeof(UnityEngine.Object)
					&& p.DeclaringType != typeof(Component) && p.DeclaringType != typeof(Transform) && p.Name != "isActiveAndEnabled")
					values.Add(p.Name + " = " + Format(p.GetValue(c)));
			Engine.Log("  " + type.Name + (values.Count > 0 ? ": " + string.Join(", ", values) : ""));
		}
	}

	static bool Simple(Type t) => t.IsPrimitive || t.IsEnum || simpleTypes.Contains(t);
	/// <summary>
	/// Floats get up to three decimals in invariant culture (1.23456 gives "1.235", 2 gives "2"),
	/// bools come out lowercase, and null turns into an empty string.
	/// </summary>
	static string Format(object v) => v is float f ? f.ToString("0.###", CultureInfo.InvariantCulture) : v is bool b ? (b ? "true" : "false") : "" + v;
}
