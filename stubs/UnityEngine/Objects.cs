// Stand-in for UnityEngine's objects and components (Unity can't be had here): the members the game's
// scripts call. The objects of the loaded scene live in Engine, whose player loop calls the scripts.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public class Object {
		public string name;

		internal bool destroyed;

		/// <summary>
		/// False for null and for an object that has been destroyed.
		/// </summary>
		public static implicit operator bool (Object exists) {
			return exists != null && !exists.destroyed;
		}

		/// <summary>
		/// The object goes at the end of the frame in which the delay has run out.
		/// </summary>
		public static void Destroy (Object obj, float t = 0) {
			Engine.Destroy (obj, t);
		}

		public static void DestroyObject (Object obj, float t = 0) {
			Engine.Destroy (obj, t);
		}

		public static T FindObjectOfType<T> () where T : Object {
			return Engine.objects.Where (o => o.activeSelf).SelectMany (o => o.components).OfType<T> ().FirstOrDefault ();
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";

		internal readonly List<Component> components = new List<Component> ();

		public GameObject (string name) {
			this.name = name;
			transform = new Transform { gameObject = this };
			Engine.objects.Add (this);
		}

		public Transform transform { get; private set; }

		public bool activeSelf { get; private set; } = true;

		public void SetActive (bool value) {
			activeSelf = value;
		}

		public T AddComponent<T> () where T : Component, new() {
			var component = new T { gameObject = this };
			components.Add (component);
			Engine.Added (component);
			return component;
		}

		public T GetComponent<T> () {
			return components.OfType<T> ().FirstOrDefault ();
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public string tag { get { return gameObject.tag; } }

		public T GetComponent<T> () {
			return gameObject.GetComponent<T> ();
		}
	}

	public class MonoBehaviour : Component {
		internal bool started;

		public static void print (object message) {
			Console.WriteLine (message);
		}

		public void StartCoroutine (IEnumerator routine) {
			Engine.StartCoroutine (this, routine);
		}

		/// <summary>
		/// Calls the method of that name, private ones too, once the time has run out.
		/// </summary>
		public void Invoke (string methodName, float time) {
			Engine.Invoke (this, methodName, time);
		}
	}

	/// <summary>
	/// World position and angles only; children are the GameObjects whose parent this is.
	/// </summary>
	public class Transform : Component {
		public Vector3 position;
		public Vector3 eulerAngles;
		public Transform parent;

		public void LookAt (Transform target) {
			Vector3 d = target.position - position;
			float pitch = MathF.Atan2 (-d.y, MathF.Sqrt (d.x * d.x + d.z * d.z)) * 180 / MathF.PI;
			float yaw = MathF.Atan2 (d.x, d.z) * 180 / MathF.PI;
			eulerAngles = new Vector3 ((pitch + 360) % 360, (yaw + 360) % 360, 0);
		}

		public void DetachChildren () {
			foreach (var o in Engine.objects)
				if (o.transform.parent == this)
					o.transform.parent = null;
		}
	}

	public enum RigidbodyConstraints { None = 0, FreezeAll = 126 }

	public class Rigidbody : Component {
		public RigidbodyConstraints constraints;
	}

	public class AudioSource : Component {
		public bool isPlaying { get; private set; }

		public void Play () {
			isPlaying = true;
		}

		public void Pause () {
			isPlaying = false;
		}
	}

	public class Canvas : Component {
	}

	public class Collider : Component {
	}

	public class Collision {
		public Collider collider { get; internal set; }
	}

	public class WaitForSeconds {
		internal readonly float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}

	[AttributeUsage (AttributeTargets.Field)]
	public class SerializeField : Attribute {
	}
}
