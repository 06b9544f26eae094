// Stand-in for the Unity engine: the host's handle on it, the scene, one frame, level loads and
// the lines it writes.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public static class Engine {
		public static readonly List<Transform> roots = new List<Transform>();
		public static readonly List<string> log = new List<string>();
		// Builds a level's objects; the host sets it.
		public static Action<int> loader;
		internal static int pending_level = -1;

		internal static void Say(string line) {
			log.Add(line);
			Console.WriteLine(line);
		}

		// The active objects, depth first, from one object or from the scene's roots.
		public static List<GameObject> Active(Transform from) {
			List<GameObject> list = new List<GameObject>();
			foreach(Transform t in from == null ? roots.ToArray() : new Transform[] { from })
				Walk(t, list);
			return list;
		}

		private static void Walk(Transform t, List<GameObject> list) {
			if(!t.gameObject.activeInHierarchy) return;
			list.Add(t.gameObject);
			foreach(Transform c in t.children.ToArray())
				Walk(c, list);
		}

		public static void Load(int level) {
			foreach(Transform t in roots.ToArray())
				Object.Destroy(t.gameObject);
			Application.loadedLevel = level;
			loader(level);
		}

		public static void Frame() {
			GUI.Begin();
			foreach(Behaviour b in Live(false)) {
				b.started = true;
				Call(b, "Start");
			}
			foreach(string message in new string[] { "FixedUpdate", "Update", "LateUpdate", "OnGUI" })
				foreach(Behaviour b in Live(true))
					if(b.enabled && b.gameObject.activeInHierarchy)
						Call(b, message);
			Input.released = null;
			GUI.click = null;
			if(pending_level >= 0) {
				int level = pending_level;
				pending_level = -1;
				Load(level);
			}
		}

		private static List<Behaviour> Live(bool started) {
			List<Behaviour> list = new List<Behaviour>();
			foreach(GameObject go in Active(null))
				foreach(Component c in go.components)
					if(c is MonoBehaviour && ((Behaviour)c).enabled && c.started == started)
						list.Add((Behaviour)c);
			return list;
		}

		// Like the engine's console: an exception from a script is printed and the caller goes on.
		internal static void Call(Component c, string message, params object[] args) {
			MethodInfo m = c.GetType().GetMethod(message, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			if(m == null) return;
			try {
				m.Invoke(c, args);
			} catch(TargetInvocationException e) {
				Say(e.InnerException.GetType().Name + ": " + e.InnerException.Message + " (" + c.GetType().Name + "." + message + ")");
			}
		}
	}
}
