// Stand-in for the game engine's services (Unity): Time, Input, Event, Screen, Application,
// PlayerPrefs, Resources and WWW. Input and the network are set by the host program.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float timeScale { get; set; } = 1;
		public static float time { get; internal set; }
		public static int frameCount { get; internal set; }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position, deltaPosition;
		public TouchPhase phase;
	}

	public static class Input
	{
		static readonly HashSet<string> queuedDown = new HashSet<string>(), queuedUp = new HashSet<string>();
		static HashSet<string> down = new HashSet<string>(), up = new HashSet<string>();
		static List<Touch> queuedTouches = new List<Touch>();
		static Touch[] frameTouches = new Touch[0];

		/// <summary>The host presses or releases a key; the change shows during the next frame.</summary>
		public static void SetKey(string key, bool pressed) { (pressed ? queuedDown : queuedUp).Add(key); }

		/// <summary>The host moves one finger from (x, y) by (dx, dy) during the next frame.</summary>
		public static void Drag(float x, float y, float dx, float dy)
		{
			queuedTouches.Add(new Touch { position = new Vector2(x + dx, y + dy), deltaPosition = new Vector2(dx, dy), phase = TouchPhase.Moved });
			Event.current.mousePosition = new Vector2(x, y);
		}

		internal static void BeginFrame()
		{
			down = new HashSet<string>(queuedDown);
			up = new HashSet<string>(queuedUp);
			queuedDown.Clear();
			queuedUp.Clear();
			frameTouches = queuedTouches.ToArray();
			queuedTouches.Clear();
		}

		internal static void EndFrame()
		{
			down.Clear();
			up.Clear();
			frameTouches = new Touch[0];
		}

		internal static void Clear()
		{
			queuedDown.Clear();
			queuedUp.Clear();
			queuedTouches.Clear();
			EndFrame();
			Event.current.mousePosition = new Vector2(0, 0);
		}

		public static bool GetKeyDown(string key) => down.Contains(key);
		public static bool GetKeyUp(string key) => up.Contains(key);
		public static int touchCount => frameTouches.Length;
		public static Touch GetTouch(int index) => frameTouches[index];
		public static Touch[] touches => frameTouches.ToArray();
	}

	public class Event
	{
		public static Event current { get; } = new Event();
		public Vector2 mousePosition;
	}

	public static class Screen
	{
		/// <summary>
		/// A fixed 1280 by 720 in this stub, where Unity reports the real screen or window size.
		/// </summary>
		public static int width => 1280;
		public static int height => 720;
	}

	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public static class Application
	{
		internal static bool online = true;

		/// <summary>The host's network setting.</summary>
		public static void SetOnline(bool value) { online = value; }

		public static NetworkReachability internetReachability => online ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable;
		public static void LoadLevel(string name) => Engine.RequestLoad(name);
		/// <summary>
		/// This stub only prints the address, where Unity opens it in the browser.
		/// </summary>
		public static void OpenURL(string url) => Engine.Log("url: " + url);

		public static void Quit()
		{
			Engine.Log("quit");
			Engine.QuitRequested = true;
		}
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// This stub keeps values only in memory, so they are lost when the process ends, where
		/// Unity saves them to disk.
		/// </summary>
		internal static readonly SortedDictionary<string, int> values = new SortedDictionary<string, int>();
		public static int GetInt(string key) => values.TryGetValue(key, out int v) ? v : 0;
		public static void SetInt(string key, int value) { values[key] = value; }
		public static IEnumerable<KeyValuePair<string, int>> All => values.ToList();
	}

	public static class Resources
	{
		public static Object Load(string name) => Engine.prefabs.TryGetValue(name, out GameObject go) ? go : null;
	}

	/// <summary>A web request that sends nothing: done on the next frame, failed when the host is offline.</summary>
	public class WWW
	{
		readonly int frame = Time.frameCount;
		readonly bool reached = Application.online;
		/// <summary>
		/// This stub ignores the address and fetches nothing, where Unity's WWW downloads it.
		/// </summary>
		public WWW(string url) { }
		public bool isDone => Time.frameCount > frame;
		public string error => isDone && !reached ? "Cannot resolve destination host" : null;
	}
}
