// Stand-in for Unity's immediate-mode GUI (Unity can't be had here). Nothing is rendered: the repaint
// pass keeps a list of what was drawn in Engine.drawn, and a click pass answers the queued click.
using System;

namespace UnityEngine {

	public static class GUI {
		public static GUISkin skin;

		internal static bool repaint;

		internal static Vector2? click;

		/// <summary>
		/// True in a click pass for the first button drawn whose rect holds the click, and for no other.
		/// </summary>
		public static bool Button (Rect position, string text, GUIStyle style) {
			if (repaint)
				Engine.drawn.Add ($"button {style.name} {position} \"{text}\"");
			else if (click is Vector2 point && position.Contains (point)) {
				click = null;
				return true;
			}
			return false;
		}

		public static void DrawTexture (Rect position, Texture2D image) {
			if (repaint)
				Engine.drawn.Add ($"texture {image.name} {position}");
		}
	}

	public static class GUILayout {
		/// <summary>
		/// Laid out by the engine, so it has no rect to click; it is kept as a label.
		/// </summary>
		public static bool Button (string text, GUIStyle style) {
			if (GUI.repaint)
				Engine.drawn.Add ($"label \"{text}\"");
			return false;
		}
	}

	public struct Rect {
		public float x;
		public float y;
		public float width;
		public float height;

		public Rect (float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains (Vector2 point) {
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}

		public override string ToString () { return FormattableString.Invariant ($"({x:0.#}, {y:0.#}, {width:0.#}, {height:0.#})"); }
	}

	public class GUIStyle {
		public string name = "";
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState ();
		public TextAnchor alignment;
		public float fixedWidth;
	}

	public class GUIStyleState {
		public Color textColor;
	}

	public class GUISkin : Object {
		public GUIStyle[] customStyles;
	}

	public class Texture2D : Object {
	}

	public enum TextAnchor { UpperLeft = 0, MiddleCenter = 4 }

	public struct Color {
		public float r;
		public float g;
		public float b;
		public float a;

		public Color (float r, float g, float b, float a = 1) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color green { get { return new Color (0, 1, 0); } }

		public static Color blue { get { return new Color (0, 0, 1); } }
	}
}
