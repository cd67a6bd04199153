using System.Reflection;
using UnityEngine;
using UnityStandardAssets.Utility;

/// <summary>
/// The game's build list. Each scene's objects are made here with the values its scene file would hold:
/// skins whose styles are named after the skin and their index, blank textures with names, and the
/// serialized fields set as Unity's serializer sets them.
/// </summary>
public static class BuildList {

	public static void Register () {
		Engine.AddScene (0, "menu", Menu);
		Engine.AddScene (1, "levels", Levels);
		Engine.AddScene (2, "drive", Drive);
		for (int n = 1; n <= 15; n++)
			Engine.AddScene (n + 2, "level" + n, Level);
	}

	static void Menu () {
		Panels<mainMenu> ("menu");
		new GameObject ("startapp").AddComponent<StartAppBackPlugin> ();
	}

	static void Levels () {
		Panels<forLevel> ("levels");
	}

	/// <summary>
	/// mainMenu and forLevel hold the same textures and skins.
	/// </summary>
	static void Panels<T> (string name) where T : MonoBehaviour, new() {
		var panels = new GameObject (name);
		var script = panels.AddComponent<T> ();
		foreach (var texture in new[] { "Background", "Backgroundlevel", "exitBackground" })
			Serialize (script, texture, new Texture2D { name = texture });
		Serialize (script, "MainMenuGUI", Skin ("MainMenuGUI", 11));
		Serialize (script, "levelMenu", Skin ("levelMenu", 17));
		panels.AddComponent<AudioSource> ();
	}

	static void Drive () {
		new GameObject ("controls").AddComponent<GUIGraphicsControlls> ().NewGUI = Skin ("NewGUI", 6);
		var hint = new GameObject ("hint");
		hint.SetActive (false);
		var crate = new GameObject ("crate");
		new GameObject ("timer").AddComponent<TimedObjectActivator> ().entries.entries = new[] {
			Entry (hint, TimedObjectActivator.Action.Activate, 1),
			Entry (hint, TimedObjectActivator.Action.Deactivate, 3),
			Entry (crate, TimedObjectActivator.Action.Destroy, 2),
			Entry (null, TimedObjectActivator.Action.ReloadLevel, 20),
		};
	}

	static void Level () {
		var car = new GameObject ("car");
		car.AddComponent<Rigidbody> ();
		var movement = car.AddComponent<CarMovementScript> ();
		movement.failbackgrnd = new Texture2D { name = "failbackgrnd" };
		movement.Completebackgrnd = new Texture2D { name = "Completebackgrnd" };
		movement.pausedbackground = new Texture2D { name = "pausedbackground" };
		movement.NewGUI = Skin ("NewGUI", 12);
		car.AddComponent<collisionScript> ();
		car.AddComponent<LevelLogics> ();
		new GameObject ("canvas").AddComponent<Canvas> ();

		var camera = new GameObject ("camera");
		camera.transform.position = new Vector3 (0, 5, -10);
		var follow = camera.AddComponent<SmoothFollow> ();
		Serialize (follow, "target", car.transform);
		Serialize (follow, "rotationDamping", 3f);
		Serialize (follow, "heightDamping", 2f);
		camera.AddComponent<AudioSource> ();
		camera.AddComponent<audicam> ();

		var smoke = new GameObject ("smoke");
		var destructor = smoke.AddComponent<TimedObjectDestructor> ();
		Serialize (destructor, "m_TimeOut", 2f);
		Serialize (destructor, "m_DetachChildren", true);
		new GameObject ("spark").transform.parent = smoke.transform;
	}

	static GUISkin Skin (string name, int styles) {
		var skin = new GUISkin { name = name, customStyles = new GUIStyle [styles] };
		for (int i = 0; i < styles; i++)
			skin.customStyles [i] = new GUIStyle { name = name + " " + i };
		return skin;
	}

	static TimedObjectActivator.Entry Entry (GameObject target, TimedObjectActivator.Action action, float delay) {
		return new TimedObjectActivator.Entry { target = target, action = action, delay = delay };
	}

	/// <summary>
	/// Sets a field by name, private ones too, as the serializer does.
	/// </summary>
	static void Serialize (object script, string field, object value) {
		script.GetType ().GetField (field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue (script, value);
	}
}
