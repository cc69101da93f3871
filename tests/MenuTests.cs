using System;
using System.IO;
using UnityEngine;
using Xunit;

// The stand-in's state is static: each test sets what it reads, and one class runs them in turn.
public class MenuTests
{
	/// <summary>
	/// SoundOn starts as "True" so the sound calls print, the platform starts as desktop so the
	/// mouse callbacks act, and the child-window flag starts cleared.
	/// </summary>
	public MenuTests()
	{
		PlayerPrefs.values.Clear();
		PlayerPrefs.SetString("SoundOn", "True");
		Application.platform = RuntimePlatform.LinuxPlayer;
		mainmenu.is_child_window_show = false;
	}

	/// <summary>
	/// Each call gives a fresh button with its own menu object and a 100 by 50 rect at the origin,
	/// so a touch at x 10 hits it and one at x 200 misses. Its GUI texture starts null, which lets
	/// a test see whether a callback set it.
	/// </summary>
	static mainmenu Button(ButtonType type)
	{
		return new mainmenu
		{
			btnsType = type,
			menu = new GameObject(),
			btn_gui = new GUITexture { screenRect = new Rect(0, 0, 100, 50) },
			btn_nrml_txture = new Texture2D(),
			btn_slctr_txture = new Texture2D(),
			loading = new Texture2D { name = "loading" },
			click_btnsSound = new AudioClip { name = "click" },
			swipeSound = new AudioClip { name = "swipe" }
		};
	}

	/// <summary>
	/// Sends console output to a new writer, runs the action and returns what it printed, so the
	/// stub's sounds, draws, URLs and level loads can be checked as text.
	/// </summary>
	static string Output(Action action)
	{
		StringWriter writer = new StringWriter();
		Console.SetOut(writer);
		action();
		return writer.ToString();
	}

	/// <summary>
	/// Replaces the touch list with one touch at y 10 and runs a single Update, like one frame.
	/// </summary>
	static void Touch(mainmenu button, TouchPhase phase, float x)
	{
		Input.touches = new[] { new Touch { phase = phase, position = new Vector2 { x = x, y = 10 } } };
		button.Update();
	}

	[Fact]
	public void PlayWritesFirstRunDefaultsOnce()
	{
		// Clears every key, including the SoundOn the constructor set, so the test sees just what
		// Start writes.
		PlayerPrefs.values.Clear();
		Button(ButtonType.Setting).Start();
		Assert.False(PlayerPrefs.HasKey("team_selected"));
		Button(ButtonType.Play).Start();
		Assert.Equal("True", PlayerPrefs.GetString("SoundOn"));
		Assert.Equal(1, PlayerPrefs.values["Music"]);
		Assert.Equal(0, PlayerPrefs.values["team_selected"]);
		Assert.Equal(1, PlayerPrefs.values["status_tounament"]);
		// A second Play Start finds SoundOn already set and leaves "False" in place.
		PlayerPrefs.SetString("SoundOn", "False");
		Button(ButtonType.Play).Start();
		Assert.Equal("False", PlayerPrefs.GetString("SoundOn"));
	}

	[Fact]
	public void TouchActsWhenItEndsOnTheButtonWithNoChildWindow()
	{
		mainmenu button = Button(ButtonType.Setting);
		Touch(button, TouchPhase.Began, 200);
		Assert.Null(button.btn_gui.texture);
		Assert.False(mainmenu.isEnd);
		// Ending a touch at x 200, outside the rect, sets isEnd and the normal texture but keeps
		// the menu active.
		Touch(button, TouchPhase.Ended, 200);
		Assert.True(mainmenu.isEnd);
		Assert.True(button.menu.activeSelf);
		Assert.Same(button.btn_nrml_txture, button.btn_gui.texture);
		Touch(button, TouchPhase.Began, 10);
		Assert.Same(button.btn_slctr_txture, button.btn_gui.texture);
		// With a child window shown, a touch ending on the button only restores the normal
		// texture. Once the flag clears, the same touch hides the menu.
		mainmenu.is_child_window_show = true;
		Touch(button, TouchPhase.Ended, 10);
		Assert.True(button.menu.activeSelf);
		Assert.Same(button.btn_nrml_txture, button.btn_gui.texture);
		mainmenu.is_child_window_show = false;
		Touch(button, TouchPhase.Ended, 10);
		Assert.False(button.menu.activeSelf);
	}

	[Fact]
	public void MouseHighlightsAndClicksOnDesktopOnly()
	{
		mainmenu button = Button(ButtonType.Setting);
		Assert.Equal("sound: click\n", Output(button.OnMouseEnter));
		Assert.Same(button.btn_slctr_txture, button.btn_gui.texture);
		button.OnMouseExit();
		Assert.Same(button.btn_nrml_txture, button.btn_gui.texture);
		button.OnMouseUp();
		Assert.False(button.menu.activeSelf);
		// On iPhone the hover still plays the click, but after hover and mouse-up the texture is
		// still null and the menu stays active.
		Application.platform = RuntimePlatform.IPhonePlayer;
		button = Button(ButtonType.Setting);
		Assert.Equal("sound: click\n", Output(button.OnMouseEnter));
		button.OnMouseUp();
		Assert.Null(button.btn_gui.texture);
		Assert.True(button.menu.activeSelf);
	}

	[Fact]
	public void MoreAppsAndRateusOpenTheirPages()
	{
		// Only the path part of each printed URL is checked.
		Assert.Contains("/developer?id=", Output(Button(ButtonType.MoreApps).action_up));
		Assert.Contains("/details?id=", Output(Button(ButtonType.Rateus).action_up));
	}

	[Fact]
	public void SoundsPlayOnlyWhileSoundOnIsTrue()
	{
		mainmenu button = Button(ButtonType.Play);
		// Each call prints one line through the stub AudioSource. With SoundOn set to "False" they
		// print nothing.
		Assert.Equal("sound: click\nsound: swipe\n", Output(() => { button.btn_sound(); button.swipe_sound(); }));
		PlayerPrefs.SetString("SoundOn", "False");
		Assert.Equal("", Output(() => { button.btn_sound(); button.swipe_sound(); }));
	}

	[Fact]
	public void ResetClearsTheChildWindowFlag()
	{
		mainmenu.is_child_window_show = true;
		// Back only supplies a button. The stub runs reset to its end before returning, so the
		// flag can be checked at once.
		Button(ButtonType.Back).StartCoroutine("reset");
		Assert.False(mainmenu.is_child_window_show);
	}

	[Fact]
	public void PlayLoadsTheNextLevelOnce()
	{
		mainmenu button = Button(ButtonType.Play);
		// Before action_up, OnGUI draws nothing. After it, the first OnGUI draws the loading
		// texture and loads level_selection, and later calls only draw.
		Assert.Equal("", Output(button.OnGUI));
		button.action_up();
		Assert.Equal("draw: loading\nlevel: level_selection\n", Output(button.OnGUI));
		Assert.Equal("draw: loading\n", Output(button.OnGUI));
	}

	[Fact]
	public void LoadingScreenLoadsPlayScene()
	{
		Assert.Equal("level: PlayScene\n", Output(new LoadinNextScreen().Start));
	}

	[Fact]
	public void GlobalResetClearsSessionFlagsOnly()
	{
		// All five session flags are set to true. After reset they are false, loadLevel is
		// level_selection, and homeAd and runCode are true.
		Global.getReward = Global.dialog = Global.showAd = Global.gamePause = Global.gameFailed = true;
		Global.reset();
		Assert.False(Global.getReward || Global.dialog || Global.showAd || Global.gamePause || Global.gameFailed);
		Assert.Equal("level_selection", Global.loadLevel);
		Assert.True(Global.homeAd && Global.runCode);
	}
}
