// A plain stand-in for Unity's immediate-mode GUI, not Unity itself: nothing is rendered.
// Each OnGUI pass records, in order, what it draws as lines of text, and GUI.Button
// returns true for the button that the pending click names, by its number or its text.
using System.Collections.Generic;

namespace UnityEngine {

	public struct Rect {
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public struct Color {
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color blue {
			get { return new Color(0, 0, 1, 1); }
		}

		public static Color black {
			get { return new Color(0, 0, 0, 1); }
		}
	}

	public enum ScaleMode { ScaleToFit }

	public class GUIStyleState {
		public Color textColor;
	}

	public class GUIStyle {
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState();

		public GUIStyle() {}

		public GUIStyle(GUIStyle other) {
			fontSize = other.fontSize;
			normal.textColor = other.normal.textColor;
		}
	}

	public class GUISkin : Object {
		public GUIStyle button = new GUIStyle();
		public GUIStyle label = new GUIStyle();
	}

	public static class GUI {
		public static GUISkin skin = new GUISkin();

		// what this pass drew, one line each
		internal static List<string> drawn = new List<string>();
		static string click;
		static int buttons;

		internal static void Begin(string pendingClick) {
			click = pendingClick;
			buttons = 0;
			drawn.Clear();
		}

		static void Draw(string what, Rect position) {
			drawn.Add(string.Format("{0}   at {1:0},{2:0} size {3:0}x{4:0}", what, position.x, position.y, position.width, position.height));
		}

		static string Name(Texture image) {
			return image == null ? "" : image.name;
		}

		public static void DrawTexture(Rect position, Texture image) {
			Draw("picture " + Name(image), position);
		}

		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode) {
			DrawTexture(position, image);
		}

		/// <summary>
		/// Unity fits the image by the scale mode, alpha blending and aspect, while this stub
		/// ignores all three and records only the box and the texture's name.
		/// </summary>
		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect) {
			DrawTexture(position, image);
		}

		public static void Label(Rect position, string text, GUIStyle style) {
			Draw("label " + text.Replace("\n", " / "), position);
		}

		/// <summary>
		/// Unity returns true when the mouse is released over the button; this stub instead returns
		/// true when the pending click equals the button's draw-order number or its text.
		/// </summary>
		public static bool Button(Rect position, string text, GUIStyle style) {
			buttons++;
			Draw("[" + buttons + "] " + text, position);
			return click == buttons.ToString() || click == text;
		}

		public static bool Button(Rect position, string text) {
			return Button(position, text, skin.button);
		}

		public static bool Button(Rect position, Texture image) {
			return Button(position, Name(image), skin.button);
		}
	}
}
