// Stand-in for UnityEngine's application services (Unity can't be had here): scenes, PlayerPrefs kept in
// memory for the run, time, input that the host sets, and the Android Java bridge, which only prints what
// it is asked to do. URLs, quitting and logs are written to standard output.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public static class Application {
		public static int loadedLevel { get; internal set; }

		public static string loadedLevelName { get; internal set; }

		/// <summary>
		/// The level loads at the end of the frame; an index that is not in the build list changes nothing.
		/// </summary>
		public static void LoadLevel (int index) {
			Engine.Load (index);
		}

		public static void OpenURL (string url) {
			Console.WriteLine ("OpenURL " + url);
		}

		public static void Quit () {
			Console.WriteLine ("Application.Quit");
			Engine.quit = true;
		}
	}

	public static class PlayerPrefs {
		static readonly Dictionary<string, object> prefs = new Dictionary<string, object> ();

		public static int GetInt (string key) {
			return prefs.TryGetValue (key, out object value) && value is int i ? i : 0;
		}

		public static void SetInt (string key, int value) {
			prefs [key] = value;
		}

		public static void SetString (string key, string value) {
			prefs [key] = value;
		}

		public static bool HasKey (string key) {
			return prefs.ContainsKey (key);
		}

		public static void DeleteAll () {
			prefs.Clear ();
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine (message);
		}
	}

	public static class Screen {
		public static int width;
		public static int height;
	}

	public static class Time {
		/// <summary>
		/// The length of the current frame times timeScale.
		/// </summary>
		public static float deltaTime { get; internal set; }

		public static float timeScale = 1;
	}

	public enum KeyCode { Escape = 27 }

	public struct Touch {
		/// <summary>
		/// In pixels, with the origin at the bottom left of the screen.
		/// </summary>
		public Vector2 position { get; internal set; }
	}

	public static class Input {
		internal static KeyCode? released;

		public static Touch[] touches { get; internal set; } = new Touch [0];

		public static bool GetKeyUp (KeyCode key) {
			return released == key;
		}
	}

	public class AndroidJavaObject {
		readonly string name;

		internal AndroidJavaObject (string name, bool standIn) {
			this.name = name;
		}

		public AndroidJavaObject (string className, params object[] args) : this (className, true) {
			Console.WriteLine ($"AndroidJava new {className}({string.Join (", ", args)})");
		}

		public void Call (string methodName, params object[] args) {
			Call<AndroidJavaObject> (methodName, args);
		}

		public T Call<T> (string methodName, params object[] args) {
			Console.WriteLine ($"AndroidJava {name}.{methodName}({string.Join (", ", args)})");
			return Stand<T> (name + "." + methodName);
		}

		public T CallStatic<T> (string methodName, params object[] args) {
			return Call<T> (methodName, args);
		}

		/// <summary>
		/// A string field gives its own name; any other field, an object standing for it.
		/// </summary>
		public T GetStatic<T> (string fieldName) {
			return typeof (T) == typeof (string) ? (T)(object)fieldName : Stand<T> (name + "." + fieldName);
		}

		static T Stand<T> (string name) {
			return (T)(object)new AndroidJavaObject (name, false);
		}

		public override string ToString () {
			return name;
		}
	}

	public class AndroidJavaClass : AndroidJavaObject {
		public AndroidJavaClass (string className) : base (className, false) {
		}
	}
}

namespace UnityEngine.SceneManagement {

	public struct Scene {
		public string name { get; internal set; }
	}

	public static class SceneManager {
		public static Scene GetSceneAt (int index) {
			return new Scene { name = Application.loadedLevelName };
		}

		public static void LoadScene (string sceneName) {
			Engine.Load (sceneName);
		}
	}
}

namespace UnityEngine.UI {

	/// <summary>
	/// The scripts only name this namespace; a type keeps it in the assembly.
	/// </summary>
	static class Namespace {
	}
}
