// Stand-in for the Unity engine's built-in components (audio, animation, text mesh, colliders,
// rigidbody, camera, navigation agent) and attributes: nothing is heard, drawn or simulated; each
// keeps the state the scripts set and records what they asked for.
using System.Collections.Generic;

namespace UnityEngine
{
	public class AudioClip : Object
	{
		public AudioClip (string name) {
			this.name = name;
		}
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public bool isPlaying { get; private set; }
		public AudioClip LastOneShot;

		public void Play () { isPlaying = true; }
		public void Stop () { isPlaying = false; }

		public void PlayOneShot (AudioClip clip, float volumeScale = 1) {
			LastOneShot = clip;
		}
	}

	public class AudioListener : Behaviour
	{
		public static float volume = 1;
	}

	public class AnimationState
	{
		public float speed = 1;
	}

	public class Animation : Behaviour
	{
		string Playing;
		Dictionary<string, AnimationState> States;

		public void Play (string animation) {
			Playing = animation;
		}

		public bool IsPlaying (string name) {
			return Playing == name;
		}

		public AnimationState this [string name] {
			get {
				States = States ?? new Dictionary<string, AnimationState> ();
				if (!States.ContainsKey (name))
					States [name] = new AnimationState ();
				return States [name];
			}
		}
	}

	public class TextMesh : Component
	{
		public string text = "";
		public Color color = Color.white;
		public int fontSize;
	}

	public class BoxCollider : Behaviour { }

	public class Rigidbody : Component
	{
		public bool isKinematic;
	}

	public class Camera : Behaviour { }

	public class Collision
	{
		public GameObject gameObject;

		public Collision (GameObject other) {
			gameObject = other;
		}
	}

	/// <summary>
	/// No path finding: the agent moves its object straight toward the destination at speed each
	/// frame, unless stopped.
	/// </summary>
	public class NavMeshAgent : Behaviour
	{
		public float speed = 3.5f;
		public Vector3 destination;
		bool Stopped, HasPath;

		public bool SetDestination (Vector3 target) {
			destination = target;
			return HasPath = true;
		}

		public void Stop () { Stopped = true; }
		public void Resume () { Stopped = false; }

		internal void Step () {
			if (enabled && HasPath && !Stopped)
				transform.position = Vector3.MoveTowards (transform.position, destination, speed * Time.deltaTime);
		}
	}

	public class HeaderAttribute : System.Attribute
	{
		public HeaderAttribute (string header) { }
	}

	public class SpaceAttribute : System.Attribute
	{
		public SpaceAttribute (float height) { }
	}
}
