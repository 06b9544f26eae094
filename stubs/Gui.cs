// Stand-in for the Unity engine: the immediate-mode GUI. A frame records what it drew, and a
// button takes the pending click that falls inside it.
using System.Collections.Generic;

namespace UnityEngine {

	public static class GUI {
		public static Matrix4x4 matrix;
		public static int depth;
		// The host's pending click, in screen pixels from the top left; used by one frame.
		public static Vector2? click;
		public static readonly List<string> drawn = new List<string>();
		private static readonly Stack<Vector2> groups = new Stack<Vector2>();
		private static Vector2 offset;

		internal static void Begin() {
			matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, Vector3.one);
			if(groups.Count > 0) Engine.Say("GUI Error: a group was begun and not ended");
			groups.Clear();
			offset = new Vector2(0, 0);
			drawn.Clear();
		}

		public static void BeginGroup(Rect position) {
			groups.Push(offset);
			offset = new Vector2(offset.x + position.x, offset.y + position.y);
		}

		public static void EndGroup() {
			offset = groups.Pop();
		}

		public static void Label(Rect position, string text, GUIStyle style) {
			Draw("label", position, text == "" ? style.name : text);
		}

		public static bool Button(Rect position, string text, GUIStyle style) {
			Rect r = Draw("button", position, text == "" ? style.name : text);
			if(click == null || !r.Contains(click.Value)) return false;
			click = null;
			return true;
		}

		public static void DrawTexture(Rect position, Texture image) {
			Draw("texture", position, image.name);
		}

		private static Rect Draw(string kind, Rect r, string what) {
			Vector3 a = matrix.MultiplyPoint(new Vector3(offset.x + r.x, offset.y + r.y, 0));
			Vector3 b = matrix.MultiplyPoint(new Vector3(offset.x + r.x + r.width, offset.y + r.y + r.height, 0));
			Rect screen = new Rect(a.x, a.y, b.x - a.x, b.y - a.y);
			drawn.Add(kind + " " + what + " " + screen);
			return screen;
		}
	}

	public class GUISkin : Object {
		public GUIStyle[] customStyles;
	}

	public class GUIStyle {
		public string name;
		public GUIStyleState normal = new GUIStyleState();
	}

	public class GUIStyleState {
		public Texture2D background;
	}
}
