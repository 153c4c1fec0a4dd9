// Stand-in for the parts of the Unity engine (UnityEngine) that the scripts of src/ call, with a
// small frame loop doing the engine's part. It is not Unity: no rendering, no sound output, and
// no collision response but landing on the ground.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public struct Vector2 {
		public float x, y;

		public Vector2 (float x, float y) {
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public Vector3 (float x, float y) : this (x, y, 0) {
		}
	}

	public struct LayerMask {
		public int value;

		public static implicit operator int (LayerMask mask) {
			return mask.value;
		}

		public static implicit operator LayerMask (int value) {
			return new LayerMask { value = value };
		}
	}

	public enum KeyCode { RightArrow, UpArrow }

	public class Object {
		public virtual string name { get; set; }

		public static void Destroy (Object obj) {
			// A component passed here adds null, so nothing is removed, unlike Unity, which
			// destroys that component.
			Engine.destroyed.Add (obj as GameObject);
		}

		public static void DontDestroyOnLoad (Object target) {
			((target as Component)?.gameObject ?? (GameObject)target).kept = true;
		}

		public static T FindObjectOfType<T> () where T : Object {
			return Engine.objects.SelectMany (o => o.components).OfType<T> ().FirstOrDefault ();
		}
	}

	public class GameObject : Object {
		public int layer;
		public readonly Transform transform = new Transform ();
		internal readonly List<Component> components = new List<Component> ();
		internal bool kept;

		public GameObject (string name) {
			this.name = name;
			transform.gameObject = this;
			Engine.objects.Add (this);
		}

		public T AddComponent<T> () where T : Component {
			return (T)AddComponent (typeof (T));
		}

		public Component AddComponent (Type type) {
			var component = (Component)Activator.CreateInstance (type);
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () {
			return components.OfType<T> ().FirstOrDefault ();
		}

		/// <summary>
		/// If no behaviour has the method, nothing happens here, while Unity's default SendMessage
		/// logs an error.
		/// </summary>
		public void SendMessage (string methodName, object value = null) {
			foreach (var behaviour in components.OfType<MonoBehaviour> ().ToList ())
				behaviour.Call (methodName, value);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }

		public Transform transform {
			get { return gameObject.transform; }
		}

		public override string name {
			get { return gameObject.name; }
		}

		public T GetComponent<T> () {
			return gameObject.GetComponent<T> ();
		}
	}

	public class Transform : Component {
		/// <summary>
		/// This is a field here, so position.x can be assigned in place; Unity's Transform.position
		/// is a property returning a copy, where such an assignment is rejected, and
		/// Rigidbody2D.velocity below is the same.
		/// </summary>
		public Vector3 position;
		public Vector3 localScale = new Vector3 (1, 1, 1);
	}

	public class MonoBehaviour : Component {
		internal bool started;

		public void StartCoroutine (IEnumerator routine) {
			Engine.Resume (routine);
		}

		internal void Call (string methodName, object value = null) {
			var method = GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			method?.Invoke (this, method.GetParameters ().Length == 0 ? null : new[] { value });
		}
	}

	public class WaitForSeconds {
		internal readonly float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}

	public class Rigidbody2D : Component {
		public Vector2 velocity;
		public float gravityScale = 1;
	}

	public class Collider2D : Component {
		public bool isTrigger;
		public Vector2 size = new Vector2 (1, 1);

		// Overlapping boxes; touching edges count only where touching is asked for.
		internal bool Meets (Collider2D other, bool touching) {
			float dx = Math.Abs (transform.position.x - other.transform.position.x) - (size.x + other.size.x) / 2;
			float dy = Math.Abs (transform.position.y - other.transform.position.y) - (size.y + other.size.y) / 2;
			return touching ? dx <= 0 && dy <= 0 : dx < 0 && dy < 0;
		}
	}

	public class Camera : Component {
	}

	public class Animator : Component {
		public readonly Dictionary<string, bool> bools = new Dictionary<string, bool> ();

		public void SetBool (string name, bool value) {
			bools[name] = value;
		}
	}

	public class AudioSource : Component {
		double playedAt = double.NegativeInfinity;

		public bool isPlaying {
			// True for 0.1 s after Play whatever the clip, unlike Unity, where it stays true while
			// the clip plays.
			get { return Engine.time - playedAt < 0.1; }
		}

		public void Play () {
			playedAt = Engine.time;
		}
	}

	public static class Physics2D {
		public static bool IsTouchingLayers (Collider2D collider, int layerMask) {
			return Engine.Colliders ().Any (c => c != collider && (layerMask & 1 << c.gameObject.layer) != 0 && collider.Meets (c, true));
		}
	}

	public static class Input {
		public static bool GetKeyDown (KeyCode key) {
			return Engine.down.Contains (key);
		}

		public static bool GetKeyUp (KeyCode key) {
			return Engine.up.Contains (key);
		}
	}

	public static class Application {
		public static int loadedLevel { get; internal set; }
		internal static int? next;

		/// <summary>
		/// The load waits for the end of the current Frame and then only drops objects not marked
		/// kept; unlike Unity, it creates none of the new level's objects.
		/// </summary>
		public static void LoadLevel (int index) {
			next = index;
		}
	}

	public static class Screen {
		public static int width { get; private set; }
		public static int height { get; private set; }
		public static bool fullScreen { get; private set; }

		public static void SetResolution (int width, int height, bool fullscreen) {
			Screen.width = width;
			Screen.height = height;
			fullScreen = fullscreen;
		}
	}

	// The stand-in's own frame loop: the host makes objects, presses keys and runs frames.
	public static class Engine {
		public const float deltaTime = 0.02f;
		public static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<GameObject> destroyed = new List<GameObject> ();
		internal static readonly HashSet<KeyCode> down = new HashSet<KeyCode> (), up = new HashSet<KeyCode> ();
		internal static double time;
		static List<(IEnumerator routine, double at)> coroutines = new List<(IEnumerator, double)> ();
		static HashSet<(Collider2D, Collider2D)> overlaps = new HashSet<(Collider2D, Collider2D)> ();

		public static void Press (KeyCode key) {
			down.Add (key);
		}

		public static void Release (KeyCode key) {
			up.Add (key);
		}

		public static void Frame () {
			foreach (var behaviour in Behaviours ().Where (b => !b.started)) {
				behaviour.started = true;
				behaviour.Call ("Start");
			}
			Physics ();
			foreach (var behaviour in Behaviours ())
				behaviour.Call ("Update");
			time += deltaTime;
			var due = coroutines.Where (c => c.at <= time).ToList ();
			coroutines.RemoveAll (due.Contains);
			foreach (var c in due)
				Resume (c.routine);
			objects.RemoveAll (destroyed.Contains);
			destroyed.Clear ();
			down.Clear ();
			up.Clear ();
			if (Application.next != null) {
				objects.RemoveAll (o => !o.kept);
				coroutines.Clear ();
				Application.loadedLevel = Application.next.Value;
				Application.next = null;
			}
		}

		// Empties the scene for a new run.
		public static void Clear () {
			objects.Clear ();
			coroutines.Clear ();
			overlaps.Clear ();
			Application.next = null;
			Application.loadedLevel = 0;
		}

		internal static void Resume (IEnumerator routine) {
			if (routine.MoveNext ())
				coroutines.Add ((routine, time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
		}

		internal static IEnumerable<Collider2D> Colliders () {
			return objects.SelectMany (o => o.components).OfType<Collider2D> ().ToList ();
		}

		static List<MonoBehaviour> Behaviours () {
			return objects.SelectMany (o => o.components).OfType<MonoBehaviour> ().ToList ();
		}

		static void Physics () {
			foreach (var body in objects.Select (o => o.GetComponent<Rigidbody2D> ()).Where (b => b != null).ToList ()) {
				body.velocity.y -= 9.81f * body.gravityScale * deltaTime;
				body.transform.position.x += body.velocity.x * deltaTime;
				body.transform.position.y += body.velocity.y * deltaTime;
				var box = body.GetComponent<Collider2D> ();
				var ground = box == null ? null : Colliders ().FirstOrDefault (c => !c.isTrigger && c.GetComponent<Rigidbody2D> () == null && box.Meets (c, false));
				if (ground != null && body.velocity.y < 0) {
					body.transform.position.y = ground.transform.position.y + (ground.size.y + box.size.y) / 2;
					body.velocity.y = 0;
				}
			}
			var now = new HashSet<(Collider2D, Collider2D)> ();
			foreach (var trigger in Colliders ().Where (c => c.isTrigger))
				foreach (var other in Colliders ().Where (c => c.gameObject != trigger.gameObject && c.Meets (trigger, false)))
					now.Add ((trigger, other));
			foreach (var (trigger, other) in now.Where (pair => !overlaps.Contains (pair)))
				trigger.gameObject.SendMessage ("OnTriggerEnter2D", other);
			overlaps = now;
		}
	}
}
