/*
 * Builds each scene by creating game objects, attaching components and wiring their fields.
 * Register hands the engine one builder per scene name, wrapped so a header line prints first.
 * Helpers create objects, parent them and attach components, and buttons also get an AudioSource.
 * Objects that scripts share, such as hint panels or the block template, are created once per
 * build and assigned to several components.
 */
using System;
using UnityEngine;

// The game's scenes, built in code in build order: the objects the scripts look up and the values of their public fields.
public static class Scenes {

	/// <summary>
	/// A single clip, created once and given to every tap-sound field in every scene.
	/// </summary>
	static AudioClip Tap_Sound = new AudioClip { name = "Tap_Sound" };

	public static void Register ()
	{
		// Only names added here can be loaded; "Sample" builds one object and sets no fields.
		Add ("Loading", Loading);
		Add ("Home", Home);
		Add ("Packs", Packs);
		Add ("Levels", Levels);
		Add ("Game_Play", Game_Play);
		Add ("Share", Share);
		Add ("Sample", () => Make<Sample> ("Sample"));
	}

	static void Add (string name, Action build)
	{
		// Wrapped so that "== name" is printed before the scene's objects are built.
		Engine.AddScene (name, () => { Console.WriteLine ("== " + name); build (); });
	}

	static T Make<T> (string name, GameObject parent = null) where T : Component, new()
	{
		GameObject go = new GameObject (name);
		// A null parent leaves the object at the scene root.
		go.transform.parent = parent == null ? null : parent.transform;
		return go.AddComponent<T> ();
	}

	static T Button<T> (string name) where T : Component, new()
	{
		// The script goes on the same object as the AudioSource, so every button carries both.
		return Make<AudioSource> (name).gameObject.AddComponent<T> ();
	}

	static void Scene_Button (string name, string str)
	{
		Goto_Home_Scene button = Button<Goto_Home_Scene> (name);
		button.TabSound = Tap_Sound;
		button.str = str;
	}

	static void Loading ()
	{
		LoadIngBar bar = Make<LoadIngBar> ("Loading_Bar");
		bar.str = "Home";
		// The bar starts with zero width on x and full size on y and z.
		bar.transform.localScale = new Vector3 (0, 1, 1);
		soundloop music = Button<soundloop> ("Music");
		music.sou1 = new AudioClip { name = "Music_1" };
		music.sou2 = new AudioClip { name = "Music_2" };
		Make<soundchange> ("Sound_Change").soundnum = 1;
	}

	static void Home ()
	{
		Make<soundchange> ("Sound_Change").soundnum = 1;
		stopsound sound = Make<stopsound> ("Sound_Btn");
		// Both sprites are children of Sound_Btn, so show prints them nested under it.
		sound.bgtexture1 = Make<SpriteRenderer> ("Sound_On", sound.gameObject).gameObject;
		sound.bgtexture2 = Make<SpriteRenderer> ("Sound_Off", sound.gameObject).gameObject;
		Make<Daily_Free_Coins> ("Daily_Free_Coins");
		Daily_Coin_Strip strip = Make<Daily_Coin_Strip> ("Daily_Coin_Strip");
		strip.Daily_Free_Coin_Strip = strip.gameObject.AddComponent<Animator> ();
		Make<Exit> ("Exit");
		Likeus like = Button<Likeus> ("Like-Us-&-Get-50-Coins");
		like.TabSound = Tap_Sound;
		like.Likeus_Panel = new GameObject ("Likeus_Panel");
		like.Likeus_Anim = like.Likeus_Panel.AddComponent<Animator> ();
		Scene_Button ("Play_Btn", "Packs");
		Scene_Button ("Share_And_Earn_Btn", "Share");
	}

	static void Packs ()
	{
		// Five packs, where Pack_5 gets Pack_Number 5, and each pack's str field is set to
		// "Levels".
		for (int n = 1; n <= 5; n++) {
			Pack_Selection pack = Make<Pack_Selection> ("Pack_" + n);
			pack.Pack_Number = n;
			pack.str = "Levels";
		}
	}

	static void Levels ()
	{
		Make<Load_Level_Thumb> ("Load_Level_Thumb");
		Make<TextMesh> ("Pack_Number_Display");
		// Each of the 20 thumbs gets one object with an AudioSource, Load_Level, Animator and
		// Level_Thumb_Info, while Tick_Mark_i is a separate root object, as with Level_Thumb_3 and
		// Tick_Mark_3.
		for (int i = 1; i <= 20; i++) {
			Load_Level thumb = Button<Load_Level> ("Level_Thumb_" + i);
			thumb.TabSound = Tap_Sound;
			thumb.gameObject.AddComponent<Animator> ();
			thumb.gameObject.AddComponent<Level_Thumb_Info> ();
			Make<SpriteRenderer> ("Tick_Mark_" + i);
		}
	}

	static void Game_Play ()
	{
		// The template is a Cell_Info root with a child "Text" reading "0", handed to
		// Engine.Prefab; the grid and the remove button get the same block and holder.
		GameObject block = new GameObject ("Block");
		block.AddComponent<Cell_Info> ();
		Make<TextMesh> ("Text", block).text = "0";
		Engine.Prefab (block);
		GameObject holder = new GameObject ("Grid_Holder");

		Bottom_Grid_Generation grid = Make<Bottom_Grid_Generation> ("Bottom_Grid");
		grid.Block = block;
		grid.Grid_Holder = holder;
		grid.Level_Anim = Make<Animator> ("Level_Image");

		Make<Level_Selection> ("Next_Level").textLevelNumberDisplay = Make<TextMesh> ("Level_Number_Display").gameObject;

		Hint_Button_MouseDown hint = Button<Hint_Button_MouseDown> ("Hint_Btn");
		hint.TabSound = Tap_Sound;
		hint.Hint_Panel = new GameObject ("Hint_Panel");
		hint.StripAnim = Make<Animator> ("Hint_Strip");
		GameObject answer = Make<TextMesh> ("Answer_Panel").gameObject;

		// The three hint buttons are children of Hint_Panel, and each also holds a reference to
		// it; fill and reveal share one Answer_Panel.
		Hint_Button_FillAnyLetter fill = Make<Hint_Button_FillAnyLetter> ("Hint_Fill_Btn", hint.Hint_Panel);
		fill.Hint_Panel = hint.Hint_Panel;
		fill.Answer_Panel = answer;
		fill.NeedMoreCoinMsg1_Anim = Make<Animator> ("Need_Coin_Msg1");

		Hint_Button_RemoveUnwantedLetter remove = Make<Hint_Button_RemoveUnwantedLetter> ("Hint_Remove_Btn", hint.Hint_Panel);
		remove.Hint_Panel = hint.Hint_Panel;
		remove.Block = block;
		remove.Grid_Holder = holder;
		remove.NeedMoreCoinMsg2_Anim = Make<Animator> ("Need_Coin_Msg2");

		Hint_Button_RevealAnswer reveal = Make<Hint_Button_RevealAnswer> ("Hint_Reveal_Btn", hint.Hint_Panel);
		reveal.Hint_Panel = hint.Hint_Panel;
		reveal.Answer_Panel = answer;
		reveal.NeedMoreCoinMsg3_Anim = Make<Animator> ("Need_Coin_Msg3");

		Coins_Button_MouseDown coins = Make<Coins_Button_MouseDown> ("Coins_Btn");
		coins.Coins_Panel = new GameObject ("Coins_Panel");
		coins.Hint_Panel = hint.Hint_Panel;
		coins.FreeCoin_Panel = new GameObject ("FreeCoin_Panel");
		// The sound plays from a separate AudioSource object, not from the button's own.
		coins.gameObject.AddComponent<Button_Sound> ().SoundObject = Make<AudioSource> ("Coins_Btn_Sound").gameObject;

		Make<soundchange> ("Sound_Change").soundnum = 2;
		Make<flurry2> ("Flurry");
		Scene_Button ("Home_Btn", "Home");
		Make<Exit> ("Exit");
	}

	static void Share ()
	{
		GameObject field = Make<TextMesh> ("Edit_Field").gameObject;
		// Eleven keys, one per character, such as Key_7 showing "7", all pointing at the same
		// Edit_Field.
		foreach (char key in "0123456789b") {
			EditText edit = Make<EditText> ("Key_" + key);
			edit.editTextField = field;
			edit.gameObject.AddComponent<TextMesh> ().text = key.ToString ();
		}
		Scene_Button ("Home_Btn", "Home");
	}
}
