// Stand-in for the Unity engine's object model (Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform): a plain version, no editor and no native engine, just enough for the
// game's scripts to run as Unity runs them. EngineHost drives it.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool Destroyed;

		/// <summary>
		/// As in Unity, a destroyed object reads as false.
		/// </summary>
		public static implicit operator bool (Object obj) {
			return obj != null && !obj.Destroyed;
		}

		/// <summary>
		/// Copies the whole GameObject of original into the scene, and returns the copy of what was
		/// passed (the GameObject, or the copy's own component).
		/// </summary>
		public static T Instantiate<T> (T original, Vector3 position, Quaternion rotation) where T : Object {
			GameObject source = original as GameObject ?? (original as Component).gameObject;
			GameObject copy = source.Clone (position, rotation);
			if (original is GameObject)
				return copy as T;
			return copy.components [source.components.IndexOf (original as Component)] as T;
		}

		public static void Destroy (Object obj, float t = 0) {
			EngineHost.DestroyAt (obj, Time.time + t);
		}

		/// <summary>
		/// As in Unity, only active objects are searched.
		/// </summary>
		public static T[] FindObjectsOfType<T> () where T : Component {
			return EngineHost.Parts<T> ().ToArray ();
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		bool Active = true;
		internal List<Component> components = new List<Component> ();

		/// <summary>
		/// A new GameObject belongs to the loaded scene, as in Unity.
		/// </summary>
		public GameObject (string name = "GameObject") {
			this.name = name;
			AddComponent<Transform> ();
			EngineHost.Scene.Add (this);
		}

		public Transform transform { get { return (Transform)components [0]; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return Active; } }

		public void SetActive (bool value) {
			Active = value;
		}

		public T GetComponent<T> () {
			return components.OfType<T> ().FirstOrDefault ();
		}

		/// <summary>
		/// As Unity's serialization does, a public string or array field starts empty, not null.
		/// </summary>
		public T AddComponent<T> () where T : Component, new() {
			T component = new T ();
			foreach (FieldInfo field in typeof (T).GetFields (BindingFlags.Instance | BindingFlags.Public).Where (f => f.GetValue (component) == null))
				if (field.FieldType == typeof (string))
					field.SetValue (component, "");
				else if (field.FieldType.IsArray)
					field.SetValue (component, System.Array.CreateInstance (field.FieldType.GetElementType (), 0));
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		/// <summary>
		/// Calls the named method on every MonoBehaviour of this object that has it.
		/// </summary>
		public void SendMessage (string methodName, object value = null) {
			object[] args = value == null ? new object[0] : new[] { value };
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour> ().ToList ())
				EngineHost.Send (behaviour, methodName, args);
		}

		public static GameObject Find (string name) {
			return EngineHost.Objects.FirstOrDefault (o => o.Active && o.name == name);
		}

		public static GameObject FindWithTag (string tag) {
			return EngineHost.Objects.FirstOrDefault (o => o.Active && o.tag == tag);
		}

		/// <summary>
		/// Fields of the copy's components that pointed at the original or its components now point
		/// at the copy's own parts.
		/// </summary>
		internal GameObject Clone (Vector3 position, Quaternion rotation) {
			GameObject copy = new GameObject (name + "(Clone)");
			copy.tag = tag;
			copy.Active = Active;
			var parts = new Dictionary<Object, Object> { { this, copy } };
			copy.components = components.Select (c => (Component)(parts [c] = c.Copy ())).ToList ();
			foreach (Component part in copy.components)
				for (System.Type type = part.GetType (); type != typeof (Object); type = type.BaseType)
					foreach (FieldInfo field in type.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (field.GetValue (part) is Object value && parts.TryGetValue (value, out Object own))
							field.SetValue (part, own);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		internal bool Started;

		public T GetComponent<T> () {
			return gameObject.GetComponent<T> ();
		}

		internal Component Copy () {
			Component copy = (Component)MemberwiseClone ();
			copy.Started = false;
			return copy;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public static void print (object message) {
			Debug.Log (message);
		}

		/// <summary>
		/// Runs the named IEnumerator method of this script, whatever its access, to its first yield.
		/// </summary>
		public void StartCoroutine (string methodName) {
			MethodInfo method = GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			StartCoroutine ((IEnumerator)method.Invoke (this, null));
		}

		public void StartCoroutine (IEnumerator routine) {
			EngineHost.Run (this, routine);
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		public Vector3 eulerAngles {
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler (value.x, value.y, value.z); }
		}

		/// <summary>
		/// Moves along this transform's own axes.
		/// </summary>
		public void Translate (float x, float y, float z) {
			position = position + rotation * new Vector3 (x, y, z);
		}

		public void LookAt (Vector3 worldPosition) {
			rotation = Quaternion.LookRotation (worldPosition - position);
		}
	}
}
