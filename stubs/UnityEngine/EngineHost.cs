// Stand-in for the Unity engine's player loop, scene loading and static services (Application,
// Time, PlayerPrefs, Input, Random, Debug, Gizmos). EngineHost is the host side that the example and
// the tests drive in Unity's place: it registers the scene builders and runs frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public static class EngineHost
	{
		internal static List<GameObject> Scene = new List<GameObject> ();
		static List<string> SceneNames = new List<string> ();
		static Dictionary<string, Action> Builders = new Dictionary<string, Action> ();
		internal static string PendingScene;
		static List<Routine> Routines = new List<Routine> ();
		static List<KeyValuePair<Object, float>> Doomed = new List<KeyValuePair<Object, float>> ();
		static int FrameCount;

		class Routine
		{
			public MonoBehaviour Owner;
			public IEnumerator Body;
			public int Frame;
			public float Until;
		}

		/// <summary>
		/// The live objects of the loaded scene, active or not.
		/// </summary>
		public static IEnumerable<GameObject> Objects { get { return Scene.Where (o => !o.Destroyed); } }

		/// <summary>
		/// Registers a scene builder; the order of registration is the build order.
		/// </summary>
		public static void AddScene (string name, Action build) {
			if (!SceneNames.Contains (name))
				SceneNames.Add (name);
			Builders [name] = build;
		}

		internal static string SceneName (int index) {
			return SceneNames [index];
		}

		/// <summary>
		/// A prefab: an object that lives outside the scene until it is instantiated.
		/// </summary>
		public static GameObject Prefab (string name) {
			GameObject prefab = new GameObject (name);
			Scene.Remove (prefab);
			return prefab;
		}

		/// <summary>
		/// One frame of the player loop: a pending scene load, Awake and Start for new behaviours,
		/// Update, the navigation agents, coroutines, LateUpdate, then the due Destroys.
		/// </summary>
		public static void Frame (float seconds = 1f / 60) {
			if (PendingScene != null)
				Load ();
			FrameCount++;
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			List<MonoBehaviour> fresh = Behaviours ().Where (b => !b.Started).ToList ();
			foreach (MonoBehaviour b in fresh) {
				Send (b, "Awake");
				Send (b, "OnEnable");
			}
			foreach (MonoBehaviour b in fresh) {
				b.Started = true;
				Send (b, "Start");
			}
			foreach (MonoBehaviour b in Behaviours ())
				if (b.Started && Live (b))
					Send (b, "Update");
			foreach (NavMeshAgent agent in Parts<NavMeshAgent> ())
				agent.Step ();
			foreach (Routine routine in Routines.ToList ())
				if (routine.Owner.gameObject.Destroyed)
					Routines.Remove (routine);
				else if (routine.Frame < FrameCount && Time.time >= routine.Until)
					Resume (routine);
			foreach (MonoBehaviour b in Behaviours ())
				if (b.Started && Live (b))
					Send (b, "LateUpdate");
			foreach (var doomed in Doomed.Where (d => d.Value <= Time.time).ToList ()) {
				Doomed.Remove (doomed);
				Kill (doomed.Key);
			}
		}

		static void Load () {
			foreach (GameObject old in Scene.ToList ())
				Kill (old);
			Routines.Clear ();
			Doomed.Clear ();
			Application.loadedLevel = SceneNames.IndexOf (PendingScene);
			string name = PendingScene;
			PendingScene = null;
			Builders [name] ();
		}

		static bool Live (Behaviour b) {
			return b.enabled && b.gameObject.activeSelf && !b.Destroyed && !b.gameObject.Destroyed;
		}

		/// <summary>
		/// The components of type T on the scene's active objects.
		/// </summary>
		internal static List<T> Parts<T> () {
			return Objects.Where (o => o.activeSelf).SelectMany (o => o.components.OfType<T> ()).ToList ();
		}

		static List<MonoBehaviour> Behaviours () {
			return Parts<MonoBehaviour> ().Where (b => b.enabled).ToList ();
		}

		internal static void Send (MonoBehaviour b, string name, params object[] args) {
			MethodInfo method = b.GetType ().GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				.FirstOrDefault (m => m.Name == name && m.GetParameters ().Length == args.Length);
			try {
				method?.Invoke (b, args);
			} catch (TargetInvocationException e) {
				ExceptionDispatchInfo.Capture (e.InnerException).Throw ();
			}
		}

		internal static void Run (MonoBehaviour owner, IEnumerator body) {
			Resume (new Routine { Owner = owner, Body = body });
		}

		static void Resume (Routine routine) {
			Routines.Remove (routine);
			if (!routine.Body.MoveNext ())
				return;
			WaitForSeconds wait = routine.Body.Current as WaitForSeconds;
			routine.Frame = FrameCount;
			routine.Until = Time.time + (wait == null ? 0 : wait.Seconds);
			Routines.Add (routine);
		}

		internal static void DestroyAt (Object obj, float time) {
			Doomed.Add (new KeyValuePair<Object, float> (obj, time));
		}

		static void Kill (Object obj) {
			obj.Destroyed = true;
			if (obj is GameObject gone) {
				gone.components.ForEach (c => c.Destroyed = true);
				Scene.Remove (gone);
			} else if (obj is Component part) {
				part.gameObject.components.Remove (part);
			}
		}
	}

	public class WaitForSeconds
	{
		internal float Seconds;

		public WaitForSeconds (float seconds) {
			Seconds = seconds;
		}
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get { return EngineHost.SceneName (loadedLevel); } }
		public static string OpenedURL;
		public static bool HasQuit;

		/// <summary>
		/// The scene is dropped and the named one built at the start of the next frame.
		/// </summary>
		public static void LoadLevel (string name) {
			EngineHost.PendingScene = name;
		}

		public static void LoadLevelAsync (string name) {
			LoadLevel (name);
		}

		public static void LoadLevelAsync (int index) {
			LoadLevel (EngineHost.SceneName (index));
		}

		/// <summary>
		/// No browser here: the address is kept for the host.
		/// </summary>
		public static void OpenURL (string url) {
			OpenedURL = url;
		}

		public static void Quit () {
			HasQuit = true;
			foreach (GameObject o in EngineHost.Objects.ToList ())
				o.SendMessage ("OnApplicationQuit");
		}
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
	}

	/// <summary>
	/// One value per key, kept in memory; asking for another type than the one stored gives the
	/// default.
	/// </summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, object> Values = new Dictionary<string, object> ();

		static T Get<T> (string key, T defaultValue) {
			return Values.TryGetValue (key, out object value) && value is T typed ? typed : defaultValue;
		}

		public static int GetInt (string key, int defaultValue = 0) { return Get (key, defaultValue); }
		public static float GetFloat (string key, float defaultValue = 0) { return Get (key, defaultValue); }
		public static string GetString (string key, string defaultValue = "") { return Get (key, defaultValue); }
		public static void SetInt (string key, int value) { Values [key] = value; }
		public static void SetFloat (string key, float value) { Values [key] = value; }
		public static void SetString (string key, string value) { Values [key] = value; }
		public static void Save () { }
		public static void DeleteAll () { Values.Clear (); }
	}

	public enum KeyCode { Escape = 27 }

	/// <summary>
	/// Keys held and axis values are set by the host.
	/// </summary>
	public static class Input
	{
		public static HashSet<KeyCode> Keys = new HashSet<KeyCode> ();
		public static Dictionary<string, float> Axes = new Dictionary<string, float> ();

		public static bool GetKey (KeyCode key) {
			return Keys.Contains (key);
		}

		public static float GetAxis (string axisName) {
			return Axes.TryGetValue (axisName, out float value) ? value : 0;
		}
	}

	public static class Random
	{
		static System.Random Source = new System.Random ();

		/// <summary>
		/// The int form leaves out max.
		/// </summary>
		public static int Range (int min, int max) {
			return max > min ? Source.Next (min, max) : min;
		}

		public static float Range (float min, float max) {
			return min + (float)Source.NextDouble () * (max - min);
		}
	}

	/// <summary>
	/// The log is the console; a message that repeats the one before it is shown once, as the
	/// Unity console's Collapse shows it.
	/// </summary>
	public static class Debug
	{
		static string Last;

		public static void Log (object message) {
			if (message + "" != Last)
				Console.WriteLine (message);
			Last = message + "";
		}
	}

	/// <summary>
	/// Nothing is drawn: each sphere is kept as (colour, centre, radius).
	/// </summary>
	public static class Gizmos
	{
		public static Color color = Color.white;
		public static List<(Color, Vector3, float)> Drawn = new List<(Color, Vector3, float)> ();

		public static void DrawSphere (Vector3 center, float radius) {
			Drawn.Add ((color, center, radius));
		}
	}
}
