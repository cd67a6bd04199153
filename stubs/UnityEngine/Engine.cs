// Stand-in for the Unity engine itself (Unity can't be had here); not part of Unity's API. It holds the
// build list and the loaded scene's objects, and runs the player loop one frame at a time for a host,
// which feeds it clicks, touches, keys and collisions, and reads back what was drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public static class Engine {

		class Timed {
			public double due;
			public MonoBehaviour owner;
			public IEnumerator routine;
			public string method;
			public Object target;
		}

		static readonly Dictionary<int, (string name, Action create)> scenes = new Dictionary<int, (string, Action)> ();

		/// <summary>
		/// The GameObjects of the loaded scene, inactive ones too, in the order they were created.
		/// </summary>
		public static readonly List<GameObject> objects = new List<GameObject> ();

		/// <summary>
		/// What the last repaint pass drew: textures and buttons with their rects, and labels.
		/// </summary>
		public static readonly List<string> drawn = new List<string> ();

		/// <summary>
		/// Set by Application.Quit; the host stops.
		/// </summary>
		public static bool quit;

		static readonly List<Timed> coroutines = new List<Timed> ();
		static readonly List<Timed> invokes = new List<Timed> ();
		static readonly List<Timed> destroys = new List<Timed> ();
		static readonly List<(GameObject obj, Collision collision)> hits = new List<(GameObject, Collision)> ();
		static double time;
		static int pending = -1;
		static bool loading;

		/// <summary>
		/// Puts a scene in the build list; create makes its objects, as the scene file would.
		/// </summary>
		public static void AddScene (int index, string name, Action create) {
			scenes [index] = (name, create);
		}

		/// <summary>
		/// Starts the application afresh at that build index. PlayerPrefs stay.
		/// </summary>
		public static void Start (int index) {
			quit = false;
			Time.timeScale = 1;
			Input.touches = new Touch [0];
			Input.released = null;
			GUI.click = null;
			hits.Clear ();
			drawn.Clear ();
			LoadNow (index);
		}

		/// <summary>
		/// Runs one frame of that many seconds.
		/// </summary>
		public static void Frame (float seconds) {
			Time.deltaTime = seconds * Time.timeScale;
			time += Time.deltaTime;
			foreach (var b in Behaviours ().Where (b => !b.started)) {
				b.started = true;
				Call (b, "Start");
			}
			foreach (var (obj, collision) in hits.ToArray ())
				foreach (var b in obj.components.OfType<MonoBehaviour> ().ToArray ())
					Call (b, "OnCollisionEnter", collision);
			hits.Clear ();
			Send ("Update");
			foreach (var c in coroutines.ToArray ())
				if (c.due <= time && c.owner.gameObject.activeSelf)
					Step (c);
			foreach (var i in invokes.Where (i => i.due <= time).ToArray ()) {
				invokes.Remove (i);
				if (i.owner)
					Call (i.owner, i.method);
			}
			Send ("LateUpdate");
			if (GUI.click != null) {
				Send ("OnGUI");
				GUI.click = null;
			}
			drawn.Clear ();
			GUI.repaint = true;
			Send ("OnGUI");
			GUI.repaint = false;
			Input.touches = new Touch [0];
			Input.released = null;
			foreach (var d in destroys.Where (d => d.due <= time).ToArray ()) {
				destroys.Remove (d);
				Remove (d.target);
			}
			if (pending >= 0)
				LoadNow (pending);
		}

		/// <summary>
		/// A click at a screen point, with the origin at the top left as GUI rects have it.
		/// </summary>
		public static void Click (float x, float y) {
			GUI.click = new Vector2 (x, y);
		}

		/// <summary>
		/// One touch for the next frame, with the origin at the bottom left.
		/// </summary>
		public static void Touch (float x, float y) {
			Input.touches = new[] { new Touch { position = new Vector2 (x, y) } };
		}

		public static void KeyUp (KeyCode key) {
			Input.released = key;
		}

		/// <summary>
		/// obj touched the collider; its scripts hear of it in the next frame, after Start.
		/// </summary>
		public static void Collide (GameObject obj, Collider collider) {
			hits.Add ((obj, new Collision { collider = collider }));
		}

		internal static void Load (int index) {
			if (scenes.ContainsKey (index))
				pending = index;
			else
				Console.WriteLine ($"Error: build index {index} is not in the build list");
		}

		internal static void Load (string name) {
			foreach (var scene in scenes)
				if (scene.Value.name == name) {
					pending = scene.Key;
					return;
				}
			Console.WriteLine ($"Error: scene '{name}' is not in the build list");
		}

		static void LoadNow (int index) {
			foreach (var o in objects.ToArray ())
				Remove (o);
			coroutines.Clear ();
			invokes.Clear ();
			destroys.Clear ();
			pending = -1;
			Application.loadedLevel = index;
			Application.loadedLevelName = scenes [index].name;
			Console.WriteLine ($"Loaded scene {index} {scenes [index].name}");
			loading = true;
			scenes [index].create ();
			loading = false;
			Send ("Awake");
		}

		/// <summary>
		/// Awake comes when a component is added, but while a scene loads only once all its objects are
		/// made, as their fields come from the scene file.
		/// </summary>
		internal static void Added (Component component) {
			if (!loading && component is MonoBehaviour b)
				Call (b, "Awake");
		}

		internal static void StartCoroutine (MonoBehaviour owner, IEnumerator routine) {
			var c = new Timed { owner = owner, routine = routine };
			coroutines.Add (c);
			Step (c);
		}

		internal static void Invoke (MonoBehaviour owner, string method, float delay) {
			invokes.Add (new Timed { owner = owner, method = method, due = time + delay });
		}

		internal static void Destroy (Object target, float delay) {
			destroys.Add (new Timed { target = target, due = time + delay });
		}

		static void Step (Timed c) {
			if (!c.owner || !c.routine.MoveNext ())
				coroutines.Remove (c);
			else
				c.due = time + (c.routine.Current is WaitForSeconds wait ? wait.seconds : 0);
		}

		/// <summary>
		/// A destroyed GameObject takes its components and the children still attached to it.
		/// </summary>
		static void Remove (Object target) {
			target.destroyed = true;
			if (target is Component component)
				component.gameObject.components.Remove (component);
			if (!(target is GameObject obj))
				return;
			objects.Remove (obj);
			foreach (var c in obj.components)
				c.destroyed = true;
			foreach (var child in objects.Where (o => o.transform.parent == obj.transform).ToArray ())
				Remove (child);
		}

		static List<MonoBehaviour> Behaviours () {
			return objects.Where (o => o.activeSelf).SelectMany (o => o.components.OfType<MonoBehaviour> ()).ToList ();
		}

		static void Send (string method) {
			foreach (var b in Behaviours ())
				Call (b, method);
		}

		static void Call (MonoBehaviour b, string method, params object[] args) {
			var m = b.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			m?.Invoke (b, BindingFlags.DoNotWrapExceptions, null, args, null);
		}
	}
}
