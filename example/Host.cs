// The engine host's part: builds each level's objects in code, with blank placeholder art, runs
// frames on the engine stand-in and reads typed commands, one a line, from standard input.
using System;
using System.Globalization;
using System.Text;
using UnityEngine;

public static class Host {

	/// <summary>
	/// Loads level 0 before reading any input, then runs one command per line until standard input
	/// ends. A FormatException from an unparsable number or an IndexOutOfRangeException from a
	/// missing word is reported and the loop goes on. Any other exception ends the program.
	/// </summary>
	public static void Main() {
		Start();
		string line;
		while((line = Console.ReadLine()) != null) {
			try {
				Command(line);
			} catch(Exception e) when (e is FormatException || e is IndexOutOfRangeException) {
				Console.WriteLine("bad command: " + line);
			}
		}
	}

	public static void Start() {
		// The loader has to be set before the first load, because Engine.Load calls it directly to
		// build the level.
		Engine.loader = Build;
		Engine.Load(0);
	}

	public static void Command(string line) {
		// Dropping empty entries lets repeated spaces stand between words. A blank line gives no
		// words and is ignored.
		string[] w = line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if(w.Length == 0) return;
		// This first switch covers commands that name no object. "click" and "key" only leave a
		// value that the next frame uses, so a frame must follow them. "key" with any word but
		// "escape" matches nothing here and ends as an object lookup.
		switch(w[0]) {
			case "level": Engine.Load(int.Parse(w[1])); return;
			// "frames 0" or a negative count runs no frame.
			case "frames": for(int i = int.Parse(w[1]); i > 0; i--) Engine.Frame(); return;
			case "click": GUI.click = new Vector2(Number(w[1]), Number(w[2])); return;
			case "key" when w[1] == "escape": Input.released = KeyCode.Escape; return;
			case "show": Console.Write(Show()); return;
		}
		// GameObject.Find sees only active objects, so prefabs and hidden objects cannot be named.
		// Only "touch" reads a third word, and it throws IndexOutOfRangeException when that word
		// is missing. Other commands reuse go, so for them the null check tests one object.
		GameObject go = w.Length > 1 ? GameObject.Find(w[1]) : null;
		GameObject other = w[0] == "touch" ? GameObject.Find(w[2]) : go;
		if(go == null || other == null) {
			Console.WriteLine("no such active object: " + line);
			return;
		}
		switch(w[0]) {
			case "tap":
				// Down then up, in that order, so a script sees a whole press.
				go.SendMessage("OnMouseDown");
				go.SendMessage("OnMouseUp");
				return;
			case "drag":
				// The position is set before the message so the script reads it while handling
				// OnMouseDrag.
				Input.mousePosition = new Vector3(Number(w[2]), Number(w[3]), 0);
				go.SendMessage("OnMouseDrag");
				return;
			case "move": go.transform.position = new Vector3(Number(w[2]), Number(w[3]), 0); return;
			case "touch":
				// If either side lacks a collider or has it disabled, the touch is dropped without
				// a message. Each object gets the other's collider, as in both trigger callbacks.
				Collider2D a = Part<Collider2D>(go), b = Part<Collider2D>(other);
				if(a == null || b == null || !a.enabled || !b.enabled) return;
				go.SendMessage("OnTriggerEnter2D", b);
				other.SendMessage("OnTriggerEnter2D", a);
				return;
		}
		Console.WriteLine("unknown command: " + line);
	}

	public static string Show() {
		// Lists the active objects depth first, the GUI lines the last frame drew (cleared when
		// the next frame begins), the prefs sorted by key, and the static state of the two game
		// scripts.
		StringBuilder s = new StringBuilder("level " + Application.loadedLevel + "\n");
		foreach(GameObject go in Engine.Active(null)) {
			s.Append("  " + go.name + " " + go.transform.position);
			SpriteRenderer r = Part<SpriteRenderer>(go);
			if(r != null && r.sprite != null) s.Append(" sprite " + r.sprite.name);
			// rotation.z is the raw quaternion component, not an angle.
			if(go.transform.rotation.z != 0) s.Append(" tilt " + go.transform.rotation.z.ToString("0.00"));
			s.Append("\n");
		}
		foreach(string drawn in GUI.drawn) s.Append("  gui " + drawn + "\n");
		foreach(var pref in PlayerPrefs.ints) s.Append("  pref " + pref.Key + " " + pref.Value + "\n");
		s.Append("run: state " + moving_path.Game_state + " score " + moving_path.score + "\n");
		s.Append("catch: state " + create_birds.game_state + " score " + create_birds.score + "\n");
		return s.ToString();
	}

	private static float Number(string text) {
		// The invariant culture makes "1.5" parse the same way in every locale.
		return float.Parse(text, CultureInfo.InvariantCulture);
	}

	public static T Part<T>(GameObject go) where T : Component {
		// Gives the first component whose type is T or derives from it, or null when there is
		// none.
		return (T)go.GetComponent(typeof(T));
	}

	// The levels, from what the scripts look up and use.
	private static void Build(int level) {
		if(level == 0) {
			main_GUI menu = Add<main_GUI>("menu", 0, 0);
			menu.gameObject.AddComponent<AudioSource>().clip = (AudioClip)Resources.Load("button click");
			menu.guiSkin = Skin();
			menu.button_start = Blank("start", 200, 100);
			menu.show_score = Inactive("scores");
			menu.bubble_min = 0;
			menu.bubble_max = 20;
			menu.animatin_speed = 40;
			title_Swing title = Add<title_Swing>("title", 0, 3);
			title.bubble_min = -0.01f;
			title.bubble_max = 0.01f;
			title.animatin_speed = 0.05f;
			// Both ads start hidden, so they cannot be found until a script activates one.
			Add<adscontroller>("ads", 0, 0).ads = new GameObject[] { Inactive("ad0"), Inactive("ad1") };
		}
		if(level == 1) {
			moving_path flow = Add<moving_path>("Main_Flow", 0, 0);
			flow.guiSkin = Skin();
			// Two separate prefabs share the name "path". Prefab takes each out of the scene
			// roots, so frames and Find skip them until a copy is instantiated.
			flow.prefab_path_simple = Prefab(Add<transform_pos>("path", 0, 0));
			flow.prefab_path = Prefab(Add<transform_pos>("path", 0, 0));
			GameObject pipe = Prefab(Add<pipes>("pipe", 0, 0));
			pipe.AddComponent<Collider2D>();
			pipe.tag = "pipes";
			// The children are made as roots at the given world positions and then moved under the
			// pipe, which sits at the origin, so their local positions equal those numbers.
			Child(Add<Collider2D>("pipe_D", 0, -11), pipe, "pipes");
			GameObject point = Child(Add<Collider2D>("point", 0, -5.5f), pipe, "point").gameObject;
			Child(Add<eggs_collect>("egg-s", 0, -5.5f), point, "Untagged").enabled = false;
			flow.prefab_pipe = pipe;
			bird_GUI gui = Panel();
			sprite_player bird = Add<sprite_player>("bird", -1, 1);
			bird.spritesheet = Sprites("bird", 3);
			bird.gameObject.AddComponent<SpriteRenderer>();
			bird.gameObject.AddComponent<trigger_check>();
			bird.gameObject.AddComponent<Collider2D>();
			Add<mouse_input>("touch", 0, 0).bird = bird.gameObject;
			loading_sprite loading = Add<loading_sprite>("loading", 0, 0);
			loading.gameObject.AddComponent<SpriteRenderer>();
			loading.spritesheet = Sprites("loading", 6);
			loading.rate_btn = Child(Add<rate_us>("rate", 0, -3), loading.gameObject, "Untagged").gameObject;
			loading.rate_btn.AddComponent<button>();
			loading.rate_btn.AddComponent<Collider2D>();
			// Deactivated only after the rate button is attached, so the whole subtree is hidden.
			// SetActive(false) sends no message.
			loading.gameObject.SetActive(false);
			gui.loading_screen = loading.gameObject;
			Add<moving_level>("background", 0, 0);
		}
		if(level == 2) {
			create_birds spawner = Add<create_birds>("spawner", 0, 0);
			GameObject bird = Prefab(Add<bird_script>("bird", 0, 6));
			bird.AddComponent<Collider2D>();
			bird.tag = "Player";
			spawner.bird_prefab = bird;
			spawner.post_score_object = Inactive("post_score");
			drag_obj catcher = Add<drag_obj>("catcher", 0, -4);
			catcher.gameObject.AddComponent<collision_detect>();
			catcher.gameObject.AddComponent<Collider2D>();
			Panel();
		}
		if(level == 3) {
			main_menu_gui menu = Add<main_menu_gui>("menu", 0, 0);
			menu.bg = Blank("background", 1280, 800);
			menu.play_button = Blank("play", 200, 100);
			menu.guide = Blank("guide", 200, 100);
			menu.about_us = Blank("about", 200, 100);
			menu.guiSkin = Skin();
			menu.bubble_min = 0;
			menu.bubble_max = 20;
			menu.animatin_speed = 40;
		}
	}

	private static bird_GUI Panel() {
		// Shared by levels 1 and 2.
		bird_GUI gui = Add<bird_GUI>("gui", 0, 0);
		gui.guiSkin = Skin();
		gui.button_start = Blank("retry", 200, 100);
		gui.game_over = Blank("game over", 400, 300);
		return gui;
	}

	private static T Add<T>(string name, float x, float y) where T : Component {
		// A new object joins the scene roots in its constructor, so it is live at once.
		GameObject go = new GameObject(name);
		go.transform.position = new Vector3(x, y, 0);
		return go.AddComponent<T>();
	}

	private static GameObject Inactive(string name) {
		GameObject go = new GameObject(name);
		go.SetActive(false);
		return go;
	}

	// A prefab is kept out of play.
	private static GameObject Prefab(Component part) {
		// The object still exists and can be copied. Each copy's constructor adds the copy back to
		// the roots.
		Engine.roots.Remove(part.transform);
		return part.gameObject;
	}

	private static T Child<T>(T part, GameObject parent, string tag) where T : Component {
		// The parent is set first, which keeps the world position.
		part.transform.parent = parent.transform;
		part.gameObject.tag = tag;
		return part;
	}

	private static Texture2D Blank(string name, int width, int height) {
		Texture2D texture = new Texture2D(width, height);
		texture.name = name;
		return texture;
	}

	private static Sprite[] Sprites(string name, int count) {
		Sprite[] sprites = new Sprite[count];
		// The sprites are named name0 up to name(count-1); for example, the third loading sprite
		// is "loading2".
		for(int i = 0; i < count; i++)
			sprites[i] = new Sprite { name = name + i, rect = new Rect(0, 0, 64, 64) };
		return sprites;
	}

	private static GUISkin Skin() {
		// Labels and buttons with empty text record the style's name, "style0" to "style15", in
		// place of text.
		GUISkin skin = new GUISkin { customStyles = new GUIStyle[16] };
		for(int i = 0; i < 16; i++) {
			skin.customStyles[i] = new GUIStyle { name = "style" + i };
			skin.customStyles[i].normal.background = Blank("style" + i, 150, 80);
		}
		return skin;
	}
}
