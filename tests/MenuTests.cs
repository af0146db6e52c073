/*
 * Checks the menu scene and what lasts between scenes: which scene each start button loads, the
 * settings panel and its progress reset, and the music object kept across a load. It also checks
 * the delays after which effect components destroy their object, and quitting on Escape. Each case
 * starts afresh through Game.Start or Player.Reset.
 */
using System;
using UnityEngine;
using Xunit;

public class MenuTests {

	[Fact]
	public void Menu_buttons_start_play () {
		// Each button with the scene it should load; BeginGameTwo stays on scene 0.
		foreach ((string button, int level) in new[] { ("playgame", 1), ("BeginGame", 1), ("BeginGameOne", 2), ("BeginGameTwo", 0) }) {
			Game.Start ();
			Game.Press (button);
			Player.Frame ();
			Assert.Equal (level, Application.loadedLevel);
			Assert.Equal (1f, Time.timeScale);
		}
		Game.Start ();
		// playgame must put time back to 1 on the press itself, with no frame between.
		Time.timeScale = 0;
		Game.Press ("playgame");
		Assert.Equal (1f, Time.timeScale);
	}

	[Fact]
	public void Settings_panel_and_progress_reset () {
		Game.Start ();
		bottononclisk menu = UnityEngine.Object.FindObjectOfType<bottononclisk> ();
		Game.Press ("setGame");
		Assert.True (menu.setPanl.activeSelf);
		Assert.False (menu.setrestartPanl.activeSelf);
		// While the settings panel is open, Player.Press reports that the other buttons take no
		// press.
		Assert.False (Player.Press ("setGame"));
		Assert.False (Player.Press ("playgame"));
		PlayerPrefs.SetInt ("guanqia", 3);
		Game.Press ("restartGame");
		// NorestartGame keeps the saved level at 3; YesrestartGame sets it to 1.
		Game.Press ("NorestartGame");
		Assert.False (menu.setrestartPanl.activeSelf);
		Assert.Equal (3, PlayerPrefs.GetInt ("guanqia"));
		Game.Press ("restartGame");
		Game.Press ("YesrestartGame");
		Assert.False (menu.setrestartPanl.activeSelf);
		Assert.Equal (1, PlayerPrefs.GetInt ("guanqia"));
		Game.Press ("quitsetGame");
		Assert.False (menu.setPanl.activeSelf);
		Game.Press ("playgame");
	}

	[Fact]
	public void Music_lasts_across_scenes_and_turns_off_and_on () {
		Game.Start ();
		GameObject music = GameObject.FindGameObjectWithTag ("sound");
		Assert.True (music.audio.isPlaying);
		Game.Press ("OffMusic");
		Player.Frame ();
		Assert.False (music.audio.isPlaying);
		// Each music button hides itself once pressed.
		Assert.Null (GameObject.Find ("OffMusic"));
		Game.Press ("PlayMusic");
		Player.Frame ();
		Assert.True (music.audio.isPlaying);
		Assert.Null (GameObject.Find ("PlayMusic"));
		GameObject.Find ("PlatformConnectManager").SendMessage ("CloseVoice");
		Player.Frame ();
		Assert.False (music.audio.isPlaying);
		GameObject.Find ("PlatformConnectManager").SendMessage ("EnableVoice");
		Game.Press ("playgame");
		Player.Run (0.1f);
		// The same music object survives the load of level 1 and keeps playing.
		Assert.Same (music, GameObject.FindGameObjectWithTag ("sound"));
		Assert.True (music.audio.isPlaying);
	}

	[Fact]
	public void Effects_vanish_after_their_delays () {
		foreach ((float life, Action<GameObject> add) in new (float, Action<GameObject>)[] {
			(0.2f, g => g.AddComponent<bloodtwoxiaoshi> ()), (2, g => g.AddComponent<bolloxiaoshi> ()),
			(1, g => g.AddComponent<ceshiiiii> ()), (1, g => g.AddComponent<mosterdathannimator> ()),
			(0.5f, g => g.AddComponent<shexiaoshi> ()) }) {
			Player.Reset ();
			GameObject effect = new GameObject ("effect");
			add (effect);
			Player.Frame ();
			// With life 0.2 the object must still exist after about 0.17 seconds and be gone by
			// about 0.27.
			Player.Run (life - 0.05f);
			Assert.True (effect != null, life + " s");
			Player.Run (0.1f);
			Assert.True (effect == null, life + " s");
		}
	}

	[Fact]
	public void Back_key_quits_from_the_menu_and_from_a_level () {
		Game.Start ();
		Player.Key (KeyCode.Escape);
		Player.Frame ();
		Assert.True (Player.quit);
		Game.Level (1);
		// Game.Level starts over through Player.Reset, so quit reads false again before the second
		// check.
		Assert.False (Player.quit);
		Player.Key (KeyCode.Escape);
		Player.Frame ();
		Assert.True (Player.quit);
	}
}
