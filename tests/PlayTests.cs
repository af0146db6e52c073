/*
 * Checks play in level 1: aiming by touch, the cost and flight of a shot, game over when stamina
 * runs out, and score bonuses. It also covers stored stamina, the shop with its payment answer,
 * the game-over buttons, and the marker's start and scene buttons. Level 1 starts with 35 stamina,
 * as the checks on tilizhi show, and each test starts fresh through Game.Level. GameOver forces
 * the end by zeroing tilizhi and pressing the shoot button sheji.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PlayTests {

	/// <summary>
	/// Passes when x and y each lie within the given distance of the point; z is not checked.
	/// </summary>
	static void Near (float x, float y, Vector3 at, float within) {
		Assert.InRange (at.x, x - within, x + within);
		Assert.InRange (at.y, y - within, y + within);
	}

	static Button Sheji { get { return GameObject.Find ("sheji").GetComponent<Button> (); } }

	static void GameOver () {
		PlayOnePlay.tilizhi = 0;
		Game.Press ("sheji");
		Player.Frame ();
	}

	[Fact]
	public void Touching_the_floor_aims_and_touching_the_marker_stops_the_turning () {
		Game.Level (1);
		Transform bow = GameObject.Find ("bow").transform;
		Game.Tap (3, 4);
		Near (3, 4, Game.Marker.position, 0.1f);
		Vector3 facing = bow.rotation * Vector3.up, toMarker = Game.Marker.position - bow.position;
		// Cosine of the angle in x and y between the bow's up axis and the line to the marker, so
		// a value near 1 means the bow points at the marker.
		Assert.InRange ((facing.x * toMarker.x + facing.y * toMarker.y) / Math.Sqrt (toMarker.x * toMarker.x + toMarker.y * toMarker.y), 0.999, 1.001);
		Player.Touch (-3, -5);
		Player.Frame ();
		Player.Release ();
		Vector3 marker = Game.Marker.position;
		// Tapping on the marker itself, then GoOut and half a second of play, must leave the bow's
		// rotation as it was.
		Game.Tap (marker.x, marker.y);
		Quaternion before = bow.rotation;
		Game.Press ("GoOut");
		Player.Run (0.5f);
		Assert.Equal (before, bow.rotation);
	}

	[Fact]
	public void A_shot_spends_stamina_and_flies_to_the_marker_and_none_left_is_game_over () {
		Game.Level (1);
		Player.Run (1);
		Game.Tap (3, 4);
		Game.Press ("sheji");
		// One shot costs one stamina, 35 to 34, at the press.
		Assert.Equal (34, PlayOnePlay.tilizhi);
		Player.Frame ();
		GameObject arrow = GameObject.Find ("jt(Clone)");
		// A frame later the arrow is at (0, -15).
		Near (0, -15, arrow.transform.position, 0.001f);
		// Unity's == null holds once the arrow is destroyed, which must happen within a second.
		for (int i = 0; i < 60 && arrow != null; i++) Player.Frame ();
		Assert.True (arrow == null);
		Near (Game.Marker.position.x, Game.Marker.position.y, arrow.transform.position, 0.7f);
		Assert.Equal ("34", Game.Text ("tilitext"));

		GameOver ();
		// Game over opens ShopPanl, pauses time and disables sheji, so no arrow is made.
		Assert.True (UnityEngine.Object.FindObjectOfType<PlayOnePlay> ().ShopPanl.activeSelf);
		Assert.Equal (0f, Time.timeScale);
		Assert.False (Sheji.interactable);
		Assert.False (Player.Press ("sheji"));
		Player.Frame ();
		Assert.Null (GameObject.Find ("jt(Clone)"));
	}

	[Fact]
	public void Every_200_points_give_a_banner_10_points_and_later_10_stamina () {
		Game.Level (1);
		PlayOnePlay.scores = 200;
		Player.Run (0.05f);
		// Reaching 200 shows a banner with 200 and adds 10 points at once, 210, in both score
		// texts.
		Assert.Contains ("200", Game.Text ("GuoguanText"));
		Assert.Equal (210, PlayOnePlay.scores);
		Assert.Equal ("Score :210", Game.Text ("ScoreText"));
		Assert.Equal ("210", Game.Text ("scoreText"));
		Player.Run (2.8f);
		// The 10 extra stamina arrive between 2.85 and 3.05 seconds after, by when the banner is
		// gone.
		Assert.Equal (35, PlayOnePlay.tilizhi);
		Player.Run (0.2f);
		Assert.Equal (45, PlayOnePlay.tilizhi);
		Assert.Null (GameObject.Find ("Guoguan"));
		// A bat's 20 points from 390 pass 400 without landing on it.
		PlayOnePlay.scores = 390;
		Player.Run (0.05f);
		PlayOnePlay.scores += 20;
		Player.Run (0.05f);
		// The banner names the new score 410 and the bonus makes 420.
		Assert.Contains ("410", Game.Text ("GuoguanText"));
		Assert.Equal (420, PlayOnePlay.scores);
	}

	[Fact]
	public void Stored_stamina_goes_into_play_or_the_shop_opens () {
		Game.Level (1);
		PlayerPrefs.SetInt ("shopTili", 2);
		// ShiyongTili moves one stored point into play, 2 stored becoming 1 and 35 stamina
		// becoming 36; with none stored it opens the shop and pauses time instead.
		Game.Press ("ShiyongTili");
		Player.Frame ();
		Assert.Equal (36, PlayOnePlay.tilizhi);
		Assert.Equal ("1", Game.Text ("shopTiliText"));
		PlayerPrefs.SetInt ("shopTili", 0);
		Game.Press ("ShiyongTili");
		Assert.NotNull (GameObject.Find ("ShopPanl"));
		Assert.Equal (0f, Time.timeScale);
		Assert.Equal (36, PlayOnePlay.tilizhi);
	}

	[Fact]
	public void Shop_offers_pay_through_the_android_side_and_close () {
		Game.Level (1);
		buttonshop shop = UnityEngine.Object.FindObjectOfType<buttonshop> ();
		Game.Press ("ShopPanlFang");
		Assert.True (shop.shopPanl.activeSelf);
		Assert.Equal (0f, Time.timeScale);
		Assert.False (Player.Press ("sheji"));
		Game.Press ("shopthree");
		Assert.Contains ("4元", shop.isshopPanltext.text);
		Assert.Contains ("45点", shop.isshopPanltext.text);
		// Before payAnswer is set to "1" a confirmed purchase changes neither stamina nor stored
		// stamina.
		Game.Press ("shifoupay");
		Assert.False (shop.isshopPanl.activeSelf);
		Assert.Equal (35, PlayOnePlay.tilizhi);
		Assert.Equal (0, PlayerPrefs.GetInt ("shopTili"));
		Game.Press ("shopthree");
		Game.Press ("NoPay");
		Assert.False (shop.isshopPanl.activeSelf);

		AndroidJavaObject.payAnswer = "1";
		Game.Press ("shopthree");
		Game.Press ("shifoupay");
		// With stamina left, the 45 bought points go to shopTili; with stamina at 0 they go into
		// play and shopTili stays 45.
		Assert.Equal (35, PlayOnePlay.tilizhi);
		Assert.Equal (45, PlayerPrefs.GetInt ("shopTili"));
		PlayOnePlay.tilizhi = 0;
		Game.Press ("shopthree");
		Game.Press ("shifoupay");
		Assert.Equal (45, PlayOnePlay.tilizhi);
		Assert.Equal (45, PlayerPrefs.GetInt ("shopTili"));

		Game.Press ("quitShop");
		Assert.False (shop.shopPanl.activeSelf);
		Game.Press ("ShopPanlFang");
		Game.Press ("guanbishop");
		Assert.False (shop.shopPanl.activeSelf);
		// guanbishop restores time and the shoot button; after game over it loads scene 2 instead.
		Assert.Equal (1f, Time.timeScale);
		Assert.True (Sheji.interactable);
		GameOver ();
		Game.Press ("guanbishop");
		Player.Frame ();
		Assert.Equal (2, Application.loadedLevel);

		Game.Start ();
		shop = UnityEngine.Object.FindObjectOfType<buttonshop> ();
		// In the menu ShopPanlFangfa opens the shop and ShopOpenClose toggles it.
		Game.Press ("ShopPanlFangfa");
		Assert.True (shop.shopPanl.activeSelf);
		Game.Press ("ShopOpenClose");
		Assert.False (shop.shopPanl.activeSelf);
		Game.Press ("ShopOpenClose");
		Assert.True (shop.shopPanl.activeSelf);
	}

	[Fact]
	public void Game_over_buttons_load_their_scenes_or_quit () {
		// Each game-over button with the scene it loads; nexttwo quits instead.
		foreach ((string button, int level) in new[] { ("Restart", 2), ("QuitGame", 3), ("renext", 0) }) {
			Game.Level (1);
			GameOver ();
			Game.Press (button);
			Player.Frame ();
			Assert.Equal (level, Application.loadedLevel);
		}
		Game.Level (1);
		GameOver ();
		Game.Press ("nexttwo");
		Assert.True (Player.quit);
	}

	[Fact]
	public void Marker_start_GoOut_and_GuoGuan () {
		Game.Level (1);
		Near (0, 5, Game.Marker.position, 0.001f);
		Game.Press ("GoOut");
		Player.Frame ();
		// One frame after GoOut the marker sits at (0.09, 5.31), up from (0, 5).
		Near (0.09f, 5.31f, Game.Marker.position, 0.001f);
		Game.Press ("GuoGuan");
		Player.Frame ();
		// GuoGuan goes from level 1 to scene 2, and from scene 2 to the menu, scene 0.
		Assert.Equal (2, Application.loadedLevel);
		Player.Run (0.05f);
		Game.Press ("GuoGuan");
		Player.Frame ();
		Assert.Equal (0, Application.loadedLevel);
	}
}
