// Stand-in for the Unity engine: scene objects, their transforms and components.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {

	public class Object {
		public virtual string name { get; set; }

		public static void Destroy(Object obj) {
			// This stub removes the object from its parent or the roots at once, and it throws
			// when it is given a component. Unity delays destruction until after the current frame
			// and destroys a component passed on its own.
			Transform t = ((GameObject)obj).transform;
			t.Siblings.Remove(t);
			t.gameObject.destroyed = true;
		}

		// A deep copy of the object's hierarchy and its components, laid in the scene.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			GameObject copy = ((GameObject)original).Copy();
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public bool activeSelf = true;
		public readonly Transform transform = new Transform();
		internal readonly List<Component> components = new List<Component>();
		internal bool destroyed;

		public GameObject(string name) {
			this.name = name;
			transform.gameObject = this;
			Engine.roots.Add(transform);
		}

		public bool activeInHierarchy {
			get { return !destroyed && activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value) {
			bool was = activeInHierarchy;
			activeSelf = value;
			// When an object is deactivated, this stub sends no message. Unity sends OnDisable.
			if(!was && activeInHierarchy)
				foreach(GameObject go in Engine.Active(transform))
					go.SendMessage("OnEnable");
		}

		public Component GetComponent(Type type) {
			return components.Find(type.IsInstanceOfType);
		}

		public Component AddComponent(Type type) {
			// This stub calls neither Awake nor OnEnable on the new component. Unity calls both
			// when the component is added.
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T AddComponent<T>() where T : Component {
			return (T)AddComponent(typeof(T));
		}

		// The message goes to each enabled behaviour of this object that has a method of that name.
		public void SendMessage(string methodName, params object[] args) {
			foreach(Component c in components.ToArray())
				if(c is Behaviour && ((Behaviour)c).enabled)
					Engine.Call(c, methodName, args);
		}

		public static GameObject Find(string name) {
			foreach(GameObject go in Engine.Active(null))
				if(go.name == name) return go;
			return null;
		}

		internal GameObject Copy() {
			// The copy keeps the original's name. Unity appends "(Clone)".
			GameObject copy = new GameObject(name);
			copy.tag = tag;
			copy.activeSelf = activeSelf;
			copy.transform.localPosition = transform.localPosition;
			foreach(Component c in components) {
				Component k = (Component)c.Clone();
				k.gameObject = copy;
				k.started = false;
				copy.components.Add(k);
			}
			foreach(Transform child in transform)
				child.gameObject.Copy().transform.Attach(copy.transform);
			return copy;
		}
	}

	public class Component : Object {
		internal bool started;
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } }
		public AudioSource audio { get { return (AudioSource)GetComponent(typeof(AudioSource)); } }
		public Collider2D collider2D { get { return (Collider2D)GetComponent(typeof(Collider2D)); } }

		public Component GetComponent(Type type) {
			return gameObject.GetComponent(type);
		}

		internal object Clone() {
			return MemberwiseClone();
		}
	}

	// Positions add up along the parents; rotation is kept as set.
	public class Transform : Component, IEnumerable {
		private Transform parent_;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion rotation = Quaternion.identity;

		public Vector3 position {
			get { return parent_ == null ? localPosition : parent_.position + localPosition; }
			set { localPosition = parent_ == null ? value : value - parent_.position; }
		}

		// Setting the parent keeps the world position.
		public Transform parent {
			get { return parent_; }
			set { Vector3 p = position; Attach(value); position = p; }
		}

		internal List<Transform> Siblings { get { return parent_ == null ? Engine.roots : parent_.children; } }

		internal void Attach(Transform p) {
			Siblings.Remove(this);
			parent_ = p;
			Siblings.Add(this);
		}

		public Transform FindChild(string name) {
			return children.Find(c => c.name == name);
		}

		public IEnumerator GetEnumerator() {
			return children.ToArray().GetEnumerator();
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		public static void print(object message) {
			Engine.Say(message.ToString());
		}
	}

	public class Collider2D : Behaviour {
	}

	public class GUIText : Behaviour {
	}

	public class SpriteRenderer : Component {
		public Sprite sprite;
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public float pitch = 1;
		public bool playOnAwake = true;

		public void Play() {
			Engine.Say("sound " + clip.name + (pitch == 1 ? "" : " pitch " + pitch));
		}
	}
}
