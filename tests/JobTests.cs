// The jobs, each played through the example's own level building and typed commands.
using UnityEngine;
using Xunit;

/// <summary>
/// The tests share static state: the scene roots, PlayerPrefs, the log and the game scripts'
/// statics. They rely on xUnit running the tests of one class one after another. Each test sets the
/// prefs it depends on.
/// </summary>
public class JobTests {

	private static void Play(int level, params string[] commands) {
		// Start loads level 0 and the command then loads the chosen level. Every load destroys the
		// old roots first. The log is cleared afterwards, so the assertions see only lines from
		// the given commands.
		Host.Start();
		Host.Command("level " + level);
		Engine.log.Clear();
		Run(commands);
	}

	private static void Run(params string[] commands) {
		foreach(string command in commands)
			Host.Command(command);
	}

	private static GameObject Find(string name) {
		return GameObject.Find(name);
	}

	private static float Y(string name) {
		// Throws NullReferenceException when no active object has that name.
		return Find(name).transform.position.y;
	}

	private static int Pref(string key) {
		return PlayerPrefs.GetInt(key, 0);
	}

	[Fact]
	public void Menu_shows_scores_opens_pages_quits_and_plays() {
		// A click is set before a frame so that frame's GUI buttons can take it. A click that
		// falls inside no button is dropped at the end of the frame.
		Play(0, "frames 1", "click 400 950", "frames 1");
		Assert.NotNull(Find("scores"));
		Run("click 480 1065", "frames 1", "click 275 1065", "frames 1", "key escape", "frames 1", "click 400 640", "frames 1");
		Assert.Contains("open https://play.google.com/store/apps/developer?id=Example+Studio", Engine.log);
		Assert.Contains("open https://play.google.com/store/apps/details?id=com.examplestudio.birdstail", Engine.log);
		Assert.Contains("quit", Engine.log);
		// Application.LoadLevel takes effect only when the frame ends, so the check comes after
		// the last frame.
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void Title_bobs_down_then_up() {
		Play(0, "frames 20");
		float low = Y("title");
		Run("frames 20");
		Assert.True(low < 3 && Y("title") > low);
	}

	[Fact]
	public void Each_menu_start_shows_the_next_ad_and_wraps() {
		PlayerPrefs.SetInt("ads", 0);
		string shown = "";
		for(int i = 0; i < 3; i++) {
			Play(0, "frames 1");
			// Find sees only active objects, so a hidden ad counts as absent, and "-" marks that
			// neither was shown.
			shown += Find("ad0") != null ? "0" : Find("ad1") != null ? "1" : "-";
		}
		Assert.Equal("010", shown);
	}

	[Fact]
	public void A_tap_starts_the_run_and_lifts_the_bird_which_falls_to_its_end() {
		// The first frame runs the scripts' Start before the tap.
		Play(1, "frames 1", "tap touch", "frames 10");
		Assert.Equal(1, moving_path.Game_state);
		Assert.Contains("sound fly", Engine.log);
		Assert.True(Y("bird") > 1);
		// At the stub's fixed 0.02 seconds per frame, 200 frames are four seconds of play.
		Run("frames 200");
		Assert.Equal(3, moving_path.Game_state);
		Assert.Contains("sound dead2", Engine.log);
		Run("key escape", "frames 1");
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void Taps_hold_the_bird_at_the_top() {
		Play(1, "frames 1");
		for(int i = 0; i < 60; i++) {
			Run("tap touch", "frames 3");
			// The frame's lift comes after the clamp to 4.5.
			Assert.True(Y("bird") <= 4.6f);
		}
	}

	[Fact]
	public void Paths_and_pipes_keep_coming_and_scroll_left_until_gone_past_minus_ten() {
		Play(1, "frames 2");
		Transform pipe = Find("pipe").transform;
		float x = pipe.position.x;
		// The pipe's y is measured against the path it hangs under.
		Assert.InRange(pipe.localPosition.y, 9, 12);
		Run("frames 10");
		// In 10 frames the pipe moves 0.75 units, which is 0.075 per frame. The check is to three
		// decimals.
		Assert.Equal(x - 0.75f, pipe.position.x, 3);
		Run("frames 400");
		Assert.False(pipe.gameObject.activeInHierarchy);
		float ahead = -100;
		foreach(Transform path in Find("Main_Flow").transform) {
			Assert.True(path.position.x >= -10);
			// Clamp works as a running maximum capped at 100. From -100, a path at x 5 raises
			// ahead to 5, and a later path at 2 leaves it at 5.
			ahead = Mathf.Clamp(path.position.x, ahead, 100);
		}
		Assert.True(ahead > 3);
		Assert.NotNull(Find("pipe"));
	}

	[Fact]
	public void A_point_scores_and_its_egg_flies_off() {
		PlayerPrefs.SetInt("Eggs", 50);
		Play(1, "frames 1", "tap touch");
		// The egg is fetched before the touch because FindChild searches children whether or not
		// they are active, while Find misses it once it is hidden.
		GameObject egg = Find("point").transform.FindChild("egg-s").gameObject;
		Run("touch bird point");
		Assert.Equal(1, moving_path.score);
		Assert.Equal(51, Pref("Eggs"));
		Assert.Contains("sound score", Engine.log);
		Assert.Null(Find("point"));
		Run("frames 40");
		Assert.False(egg.activeInHierarchy);
	}

	[Fact]
	public void A_pipe_ends_the_run_once_and_only_in_flight() {
		Play(1, "frames 1", "touch bird pipe");
		Assert.Equal(0, moving_path.Game_state);
		Run("tap touch", "touch bird pipe");
		Assert.Equal(4, moving_path.Game_state);
		Assert.False(Host.Part<Collider2D>(Find("pipe")).enabled);
		Run("touch bird pipe_D");
		// The match is exact, so "sound dead2" does not count, and the check needs exactly one
		// entry.
		Assert.Single(Engine.log, "sound dead");
	}

	[Fact]
	public void An_ended_run_counts_down_the_continue_screen_then_shows_the_panel() {
		Play(1, "frames 1", "tap touch", "touch bird pipe", "frames 1");
		GameObject loading = Find("loading");
		Run("frames 80");
		Assert.Equal("loading2", Host.Part<SpriteRenderer>(loading).sprite.name);
		Run("frames 80");
		Assert.False(loading.activeInHierarchy);
		Assert.True(Host.Part<bird_GUI>(Find("gui")).show_score);
	}

	[Fact]
	public void A_new_life_spends_eggs_clears_near_pipes_and_goes_on_with_the_score() {
		PlayerPrefs.SetInt("Eggs", 100);
		Play(1, "frames 60", "tap touch", "touch bird point", "frames 100");
		Assert.Equal(3, moving_path.Game_state);
		GameObject pipe = Find("pipe");
		float y = pipe.transform.position.y;
		Run("tap loading", "frames 20");
		Assert.Equal(51, Pref("Eggs"));
		Assert.Equal(0, moving_path.Game_state);
		Assert.Equal(0, Y("bird"));
		Assert.False(Host.Part<Collider2D>(pipe).enabled);
		Assert.True(pipe.transform.position.y > y);
		// A script exception does not fail a test by itself, because Engine.Call writes it to the
		// log and carries on. This line checks the log for one.
		Assert.DoesNotContain(Engine.log, line => line.Contains("Exception"));
		Run("tap touch", "frames 1");
		Assert.Equal(1, moving_path.Game_state);
		Assert.Equal(1, moving_path.score);
	}

	[Fact]
	public void The_panel_shows_the_score_saves_the_best_and_retry_starts_again() {
		PlayerPrefs.SetInt("best", 0);
		Play(1, "frames 1", "tap touch", "touch bird point", "touch bird pipe", "frames 200");
		Assert.Equal(1, Pref("best"));
		// The record is the kind, the text, and the screen rectangle with its numbers rounded to
		// whole pixels.
		Assert.Contains("button Score\t\t1 (200, 640, 800, 1280)", GUI.drawn);
		// Two frames, so the level loaded at the end of the first has one frame of its own.
		Run("click 270 890", "frames 2");
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(0, moving_path.score);
		Assert.Null(Find("loading"));
	}

	[Fact]
	public void Rating_grants_eggs_and_hides_the_button_until_over_a_hundred_starts() {
		PlayerPrefs.SetInt("RateUs", 0);
		PlayerPrefs.SetInt("GameStart", 0);
		PlayerPrefs.SetInt("Eggs", 0);
		Play(1, "frames 1", "tap touch", "touch bird pipe", "frames 1", "tap rate");
		Assert.Contains("open https://play.google.com/store/apps/details?id=com.jalrorel.flappingbird", Engine.log);
		Assert.Equal(500, Pref("Eggs"));
		Assert.Null(Find("rate"));
		Assert.Contains("up", Engine.log);
		Play(1, "frames 1", "tap touch", "touch bird pipe", "frames 1");
		Assert.Null(Find("rate"));
		PlayerPrefs.SetInt("GameStart", 100);
		Play(1, "frames 1", "tap touch", "touch bird pipe", "frames 1");
		Assert.NotNull(Find("rate"));
	}

	[Fact]
	public void Catching_birds_scores_levels_up_and_a_missed_bird_ends_the_game() {
		PlayerPrefs.SetInt("best", 0);
		Play(2, "frames 60", "drag catcher 600 100");
		// The stub camera maps 1280 screen pixels to 10 units, so each pixel is 0.0078125 units.
		// Screen x 600 is 200 pixels right of the centre at 400, which gives 200 × 0.0078125 =
		// 1.5625.
		Assert.Equal(1.5625f, Find("catcher").transform.position.x, 3);
		GameObject bird = Find("bird");
		Assert.Equal(6, bird.transform.position.y);
		Assert.InRange(bird.transform.position.x, -2.56f, 2.56f);
		Run("touch catcher bird");
		Assert.False(bird.activeSelf);
		Assert.Equal(1, create_birds.score);
		Run("frames 700");
		Assert.Equal(4, Host.Part<create_birds>(Find("spawner")).speed);
		// Level 9 needs more than the first 200 birds.
		Run("frames 9000");
		Assert.Equal(12, Host.Part<create_birds>(Find("spawner")).speed);
		// Moving the bird below the screen makes it a missed bird.
		Run("move bird 0 -7", "frames 2");
		Assert.Equal(5, create_birds.game_state);
		Assert.Equal(1, Pref("best"));
		Assert.NotNull(Find("post_score"));
		// AudioSource.Play adds the pitch to the line only when it is not 1.
		Assert.Contains("sound dead2 pitch 2.5", Engine.log);
		Run("key escape", "frames 1");
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void The_background_scrolls_only_while_the_run_is_on() {
		Play(1, "frames 10");
		Assert.Equal(0, Find("background").transform.position.x);
		Run("tap touch", "frames 10");
		Assert.Equal(-0.75f, Find("background").transform.position.x, 3);
		Run("touch bird pipe", "frames 10");
		Assert.Equal(-0.75f, Find("background").transform.position.x, 3);
	}

	[Fact]
	public void The_landscape_menu_play_loads_the_run() {
		Play(3, "frames 1", "click 600 420", "frames 1");
		// Each frame's GUI.Begin logs this line when the frame before it left a group open, so its
		// absence shows that the menu's groups were balanced.
		Assert.DoesNotContain("GUI Error: a group was begun and not ended", Engine.log);
		Assert.Equal(1, Application.loadedLevel);
	}
}
