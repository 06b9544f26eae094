// Stand-in for the Unity engine: assets, player prefs, input, screen, camera, time and the
// application, each doing plain work in memory or writing one line.
using System.Collections.Generic;

namespace UnityEngine {

	public class Texture : Object {
		public int width, height;
	}

	public class Texture2D : Texture {
		public Texture2D(int width, int height) {
			this.width = width;
			this.height = height;
		}
	}

	public class Sprite : Object {
		public Rect rect;
	}

	public class AudioClip : Object {
	}

	public static class Resources {
		// A clip named after its path.
		public static Object Load(string path) {
			return new AudioClip { name = path };
		}
	}

	public static class PlayerPrefs {
		public static readonly SortedDictionary<string, int> ints = new SortedDictionary<string, int>();

		public static int GetInt(string key, int defaultValue) {
			int value;
			return ints.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value) {
			ints[key] = value;
		}
	}

	public enum KeyCode { Escape }

	public static class Input {
		// Screen pixels from the bottom left; the host sets it.
		public static Vector3 mousePosition;
		// The key the host released for the next frame.
		public static KeyCode? released;

		public static bool GetKeyUp(KeyCode key) {
			return released == key;
		}
	}

	public static class Screen {
		public static int width { get { return 800; } }
		public static int height { get { return 1280; } }
	}

	// An orthographic camera at the origin, five units from the middle to the top of the screen.
	public class Camera {
		public static readonly Camera main = new Camera();

		public Vector3 ScreenToWorldPoint(Vector3 p) {
			float unit = 10f / Screen.height;
			return new Vector3((p.x - Screen.width / 2) * unit, (p.y - Screen.height / 2) * unit, p.z);
		}
	}

	public static class Time {
		public static float deltaTime { get { return 0.02f; } }
	}

	public static class Application {
		public static int loadedLevel { get; internal set; }

		// Takes effect at the end of the frame.
		public static void LoadLevel(int index) {
			Engine.Say("load level " + index);
			Engine.pending_level = index;
		}

		public static void OpenURL(string url) {
			Engine.Say("open " + url);
		}

		public static void Quit() {
			Engine.Say("quit");
		}
	}
}
