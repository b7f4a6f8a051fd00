using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// One test a job of the game, played in the Player's scenes through the stand-in's loop.
public class Jobs {

	/// <summary>
	/// Scenes are registered once for the class; the constructor clears objects but keeps this
	/// list.
	/// </summary>
	static Jobs () { Scenes.Register (); }

	/// <summary>
	/// Debug.Log writes to the console, so all log lines of this test, Flurry ones included,
	/// collect here.
	/// </summary>
	readonly StringWriter log = new StringWriter ();

	public Jobs ()
	{
		// Each step resets state a previous test may have left; prefs are cleared in memory only.
		PlayerPrefs.DeleteAll ();
		Engine.objects.Clear ();
		Daily_Free_Coins.Give_Daily_Free_Coins = false;
		Pack_Selection.Pack_Selected = 1;
		Level_Selection.Level_No = 0;
		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		Console.SetOut (log);
	}

	static void Load (string scene)
	{
		Application.LoadLevel (scene);
		// The first frame builds the requested scene at its end; the second runs Start on the new
		// behaviours and their first updates.
		Engine.Frames (2);
	}

	static void Click (string name)
	{
		Engine.Tap (GameObject.Find (name));
		// Tap already ran one frame between press and release; five more let a scene requested on
		// release be built and started.
		Engine.Frames (5);
	}

	/// <summary>
	/// Find only sees active objects, so a missing or inactive name gives null and this throws.
	/// </summary>
	static T Get<T> (string name) { return GameObject.Find (name).GetComponent<T> (); }
	static int Coins { get { return PlayerPrefs.GetInt ("coin_count"); } }

	[Fact]
	public void Loading_bar_fills_then_loads_home ()
	{
		Load ("Loading");
		Assert.Equal (0.002f, GameObject.Find ("Loading_Bar").transform.localScale.x, 4);
		// Load's two frames plus these 147 leave the scene unchanged; Home arrives on the 150th
		// frame, 3 s at 0.02 s each.
		Engine.Frames (147);
		Assert.Equal ("Loading", Application.loadedLevelName);
		Engine.Frame ();
		Assert.Equal ("Home", Application.loadedLevelName);
	}

	[Fact]
	public void Music_follows_the_scene_and_lasts ()
	{
		Load ("Loading");
		AudioSource music = Get<AudioSource> ("Music");
		Assert.Equal ("Music_1", music.clip.name);
		Assert.True (music.isPlaying);
		Load ("Game_Play");
		// The same component comes back, so the music object outlived the scene change while its
		// clip was swapped.
		Assert.Same (music, Get<AudioSource> ("Music"));
		Assert.Equal ("Music_2", music.clip.name);
	}

	[Fact]
	public void Sound_button_first_start_then_taps_flip_volume ()
	{
		Load ("Home");
		Assert.Equal (1, PlayerPrefs.GetFloat ("vol"));
		PlayerPrefs.SetFloat ("vol", 0);
		Load ("Home");
		Assert.Equal (2, stopsound.soundck);
		Assert.Equal (0, PlayerPrefs.GetFloat ("vol"));
		GameObject on = GameObject.Find ("Sound_On"), off = GameObject.Find ("Sound_Off");
		Click ("Sound_Btn");
		Assert.Equal (0, AudioListener.volume);
		Assert.Equal (new[] { 1f, 0f }, new[] { on.renderer.material.color.a, off.renderer.material.color.a });
		Click ("Sound_Btn");
		Assert.Equal (1, AudioListener.volume);
		Assert.Equal (new[] { 0f, 1f }, new[] { on.renderer.material.color.a, off.renderer.material.color.a });
	}

	[Fact]
	public void Each_start_counts_an_attempt ()
	{
		Load ("Game_Play");
		Load ("Game_Play");
		Assert.Contains ("Flurry event: Attempt:1", log.ToString ());
		Assert.Contains ("Flurry event: Attempt:2", log.ToString ());
		Assert.Equal (2, PlayerPrefs.GetFloat ("Game_Play"));
	}

	[Fact]
	public void Sample_buttons_log_events_and_an_error ()
	{
		Load ("Sample");
		// Each y hits a different button at x 10; the tap is cleared after its frame, so only that
		// frame's OnGUI sees it.
		foreach (int y in new[] { 10, 130, 190, 310 }) {
			Engine.GuiTap (10, y);
			Engine.Frame ();
		}
		// Only Flurry lines are compared, with line ends trimmed; the stub sorts parameter keys,
		// so level comes before type.
		Assert.Equal (new[] { "Flurry event: Event 1", "Flurry event: Event 2 level=3, type=A", "Flurry event: Event 2 level=1, type=B", "Flurry error: error sample error Sample Exception" },
			log.ToString ().Split ('\n').Where (l => l.StartsWith ("Flurry")).Select (l => l.TrimEnd ()));
	}

	[Fact]
	public void Daily_coins_once_a_day ()
	{
		Load ("Home");
		Assert.Equal (10, Coins);
		Animator strip = Get<Animator> ("Daily_Coin_Strip");
		Assert.True (strip.GetBool ("Strip_Anim"));
		Engine.Frames (150);
		Assert.False (strip.GetBool ("Strip_Anim"));
		Load ("Home");
		Assert.Equal (10, Coins);
		Assert.False (Get<Animator> ("Daily_Coin_Strip").GetBool ("Strip_Anim"));
	}

	[Fact]
	public void Coins_panel_shows_and_moves_the_others_away ()
	{
		Load ("Game_Play");
		// The panel starts left at x -30; opening it brings it to 0 and pushes the hint and
		// free-coin panels to 30.
		Assert.Equal (-30, GameObject.Find ("Coins_Panel").transform.position.x);
		Click ("Coins_Btn");
		Assert.Equal (0, GameObject.Find ("Coins_Panel").transform.position.x);
		Assert.Equal (30, GameObject.Find ("Hint_Panel").transform.position.x);
		Assert.Equal (30, GameObject.Find ("FreeCoin_Panel").transform.position.y);
	}

	[Fact]
	public void Like_us_online_pays_offline_shows_message ()
	{
		Load ("Home");
		Application.internetReachability = NetworkReachability.NotReachable;
		Click ("Like-Us-&-Get-50-Coins");
		Assert.Equal (10, Coins);
		Assert.DoesNotContain ("OpenURL", log.ToString ());
		Animator message = Get<Animator> ("Likeus_Panel");
		Assert.True (message.GetBool ("Likeus_Anim_Play"));
		Engine.Frames (100);
		Assert.False (message.GetBool ("Likeus_Anim_Play"));
		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		Click ("Like-Us-&-Get-50-Coins");
		Assert.Contains ("OpenURL https://www.facebook.com/wordgamestudio", log.ToString ());
		// Online, the like pays 50 on top of the 10 from the Home load, giving 60, and records the
		// Like flag.
		Assert.Equal (60, Coins);
		Assert.Equal (1, PlayerPrefs.GetInt ("Like"));
		Assert.Equal (-30, GameObject.Find ("Likeus_Panel").transform.position.y);
	}

	[Fact]
	public void Scene_buttons_play_tap_sound_then_load ()
	{
		Load ("Home");
		GameObject play = GameObject.Find ("Play_Btn");
		Engine.Tap (play);
		Assert.Equal ("Tap_Sound", play.GetComponent<AudioSource> ().clip.name);
		Assert.True (play.GetComponent<AudioSource> ().isPlaying);
		Engine.Frames (5);
		Assert.Equal ("Packs", Application.loadedLevelName);
		Load ("Home");
		Click ("Share_And_Earn_Btn");
		Assert.Equal ("Share", Application.loadedLevelName);
		Assert.Contains ("Flurry event: Share and Earn Button", log.ToString ());
	}

	[Fact]
	public void Button_sound_plays_while_held ()
	{
		Load ("Game_Play");
		GameObject coins = GameObject.Find ("Coins_Btn"), sound = coins.GetComponent<Button_Sound> ().SoundObject;
		Assert.False (sound.activeSelf);
		coins.SendMessage ("OnMouseDown");
		Assert.True (sound.activeSelf);
		coins.SendMessage ("OnMouseUp");
		Assert.False (sound.activeSelf);
	}

	[Fact]
	public void Escape_quits ()
	{
		bool quit = false;
		Action onQuit = () => quit = true;
		Application.quitting += onQuit;
		Load ("Home");
		Engine.Key (KeyCode.Escape);
		Engine.Frame ();
		Application.quitting -= onQuit;
		Assert.True (quit);
	}

	[Fact]
	public void Pack_choice_fills_level_thumbs_and_ticks ()
	{
		PlayerPrefs.SetInt ("Level_Lock_23", 1);
		Load ("Packs");
		Click ("Pack_2");
		Engine.Frame ();
		Assert.Equal ("PACK-2", Get<TextMesh> ("Pack_Number_Display").text);
		// Pack 2's third thumb carries index 23 and animator value 22, matching the zero-based
		// Level_No 22 of the next test.
		Assert.Equal (23, Get<Level_Thumb_Info> ("Level_Thumb_3").Level_Thumb_Index);
		Assert.Equal (22, Get<Animator> ("Level_Thumb_3").GetInteger ("Level"));
		Assert.True (Get<SpriteRenderer> ("Tick_Mark_3").enabled);
		Assert.False (Get<SpriteRenderer> ("Tick_Mark_4").enabled);
	}

	[Fact]
	public void Thumb_starts_its_level ()
	{
		Pack_Selection.Pack_Selected = 2;
		Load ("Levels");
		Click ("Level_Thumb_3");
		Assert.Equal (22, Level_Selection.Level_No);
		Assert.Equal ("Game_Play", Application.loadedLevelName);
	}

	static string Letters (Func<GameObject, bool> which)
	{
		// Takes the first character of each active given cell's Text child that passes the filter,
		// sorted, so comparisons ignore cell order.
		return new string (Engine.objects.Where (o => o.name.StartsWith ("Given_Cell_") && o.activeSelf && which (o)).Select (o => o.transform.Find ("Text").GetComponent<TextMesh> ().text[0]).OrderBy (c => c).ToArray ());
	}

	static string Sorted (string word) { return new string (word.OrderBy (c => c).ToArray ()); }

	[Fact]
	public void Grid_holds_the_level_word ()
	{
		Level_Selection.Level_No = 43;
		Load ("Game_Play");
		// 16 cells: the 14 letters of the word plus 2 unwanted ones.
		Assert.Equal (16, Engine.objects.Count (o => o.name.StartsWith ("Given_Cell_")));
		Assert.Equal (Sorted ("CARTOONNETWORK"), Letters (o => o.tag != "Unwanted_Letter"));
		Assert.Equal (2, Letters (o => o.tag == "Unwanted_Letter").Length);
		Assert.Equal (43, Get<Animator> ("Level_Image").GetInteger ("Level"));
		// One '*' per letter of the word: 14 here, 10 for level 86 below.
		Assert.Equal ("**************", Bottom_Grid_Generation.UserMadeWord);
		Level_Selection.Level_No = 86;
		Load ("Game_Play");
		Assert.Equal (Sorted ("WARNERBROS"), Letters (o => o.tag != "Unwanted_Letter"));
		Assert.Equal ("**********", Bottom_Grid_Generation.UserMadeWord);
	}

	[Fact]
	public void Next_level_shows_number_and_wraps ()
	{
		Level_Selection.Level_No = 98;
		Load ("Game_Play");
		// The display shows Level_No plus one: 98 gives LEVEL-99, the next tap gives LEVEL-100,
		// and one more wraps Level_No to 0, shown as LEVEL-1.
		Assert.Equal ("LEVEL-99", Get<TextMesh> ("Level_Number_Display").text);
		Click ("Next_Level");
		Assert.Equal ("LEVEL-100", Get<TextMesh> ("Level_Number_Display").text);
		Click ("Next_Level");
		Assert.Equal (0, Level_Selection.Level_No);
		Assert.Equal ("LEVEL-1", Get<TextMesh> ("Level_Number_Display").text);
	}

	[Fact]
	public void Hint_button_opens_panel ()
	{
		Load ("Game_Play");
		Click ("Hint_Btn");
		Assert.Equal (0, GameObject.Find ("Hint_Panel").transform.position.x);
		Assert.True (Get<Animator> ("Hint_Strip").GetBool ("PlayStripAnim"));
	}

	[Fact]
	public void Hint_fill_shows_first_letter ()
	{
		Load ("Game_Play");
		PlayerPrefs.SetInt ("coin_count", 15);
		Click ("Hint_Fill_Btn");
		// With 15 coins the fill shows the first letter of level 0's six-letter word and costs 10,
		// leaving 5.
		Assert.Equal ("G*****", Get<TextMesh> ("Answer_Panel").text);
		Assert.Equal (5, Coins);
		Assert.Equal (1, PlayerPrefs.GetInt ("total_hint_used_count"));
	}

	[Fact]
	public void Hint_remove_leaves_only_word_letters ()
	{
		Load ("Game_Play");
		GameObject first = GameObject.Find ("Given_Cell_0");
		PlayerPrefs.SetInt ("coin_count", 20);
		Click ("Hint_Remove_Btn");
		// Afterwards Given_Cell_0 has left the scene and only GOOGLE's letters remain; the hint
		// costs all 20 coins.
		Assert.DoesNotContain (first, Engine.objects);
		Assert.Equal (Sorted ("GOOGLE"), Letters (o => true));
		Assert.Equal (0, Coins);
	}

	[Fact]
	public void Hint_reveal_shows_word_split_at_its_break ()
	{
		Level_Selection.Level_No = 43;
		Load ("Game_Play");
		PlayerPrefs.SetInt ("coin_count", 100);
		Click ("Hint_Reveal_Btn");
		// Revealing costs 50 of the 100 coins; a two-part word shows a space at its break, a
		// one-part word none.
		Assert.Equal ("CARTOON NETWORK", Get<TextMesh> ("Answer_Panel").text);
		Assert.Equal (50, Coins);
		Level_Selection.Level_No = 0;
		Load ("Game_Play");
		Click ("Hint_Reveal_Btn");
		Assert.Equal ("GOOGLE", Get<TextMesh> ("Answer_Panel").text);
	}

	[Fact]
	public void Hints_without_coins_show_message_only ()
	{
		Load ("Game_Play");
		// 5 coins is below every hint cost seen above (10, 20, 50), so none applies.
		PlayerPrefs.SetInt ("coin_count", 5);
		string grid = Letters (o => true);
		foreach (string hint in new[] { "Hint_Fill_Btn", "Hint_Remove_Btn", "Hint_Reveal_Btn" })
			Click (hint);
		Assert.Equal (5, Coins);
		Assert.Null (GameObject.Find ("Answer_Panel"));
		Assert.Equal (grid, Letters (o => true));
		Animator[] messages = { Get<Animator> ("Need_Coin_Msg1"), Get<Animator> ("Need_Coin_Msg2"), Get<Animator> ("Need_Coin_Msg3") };
		Assert.All (messages.Select ((m, i) => m.GetBool ("Need_Coin_Msg" + (i + 1))), Assert.True);
		Engine.Frames (100);
		Assert.All (messages.Select ((m, i) => m.GetBool ("Need_Coin_Msg" + (i + 1))), Assert.False);
	}

	[Fact]
	public void Keypad_takes_eight_digits_and_back ()
	{
		Load ("Share");
		Click ("Key_b");
		Assert.Equal ("", Get<TextMesh> ("Edit_Field").text);
		// Nine digits are typed but only eight are kept; the back key on an empty field changed
		// nothing above.
		foreach (char key in "123456789")
			Click ("Key_" + key);
		Assert.Equal ("12345678", Get<TextMesh> ("Edit_Field").text);
		Click ("Key_b");
		Assert.Equal ("1234567", Get<TextMesh> ("Edit_Field").text);
	}
}
