/*
 * Checks each creature kind in play: it appears in its level, moves at the expected rate, reacts
 * to an arrow, and changes the score and its goal counter. It also checks that meeting the goals
 * saves and loads the next level. Each test begins with Game.Level, which puts the game's statics
 * back. It then drives time with Player.Run and Player.Frame, counting 60 frames a second as
 * Travel and Game.Await do. Hits go through Game.Shoot, which pins the creature under the marker
 * until the given condition holds.
 */
using UnityEngine;
using Xunit;

public class CreatureTests {

	// How far the creature goes in that many seconds, frame by frame.
	static float Travel (GameObject creature, float seconds) {
		float length = 0;
		for (int i = 0; i < seconds * 60; i++) {
			Vector3 at = creature.transform.position;
			Player.Frame ();
			Vector3 d = creature.transform.position - at;
			// Adds each frame's distance in x and y only, so a creature on a bent path scores its
			// path length, not how far it ended up; half a second is 30 frames.
			length += (float)System.Math.Sqrt (d.x * d.x + d.y * d.y);
		}
		return length;
	}

	[Fact]
	public void Rabbits_hop_from_both_sides_and_a_hit_one_bleeds_falls_and_dies () {
		Game.Level (1);
		Player.Run (2.2f);
		GameObject left = Object.FindObjectOfType<Path> ().gameObject, right = Object.FindObjectOfType<Pathright> ().gameObject;
		// About 3.5 units in 30 frames, roughly 7 units a second, for each rabbit.
		Assert.InRange (Travel (left, 0.5f), 3.4f, 3.6f);
		Assert.InRange (Travel (right, 0.5f), 3.4f, 3.6f);
		// The arrow counts as landed once mubiaotuzi drops below 30.
		Game.Shoot (left, () => guanqiaChangge.mubiaotuzi < 30);
		Assert.NotNull (GameObject.Find ("blood2(Clone)"));
		Vector3 hitAt = left.transform.position;
		Player.Frame ();
		// One frame after the hit the rabbit keeps its x and drops, so it falls straight down.
		Assert.Equal (hitAt.x, left.transform.position.x);
		Assert.True (left.transform.position.y < hitAt.y);
		// Unity's == null is true for a destroyed object, so the loop waits up to a second for the
		// rabbit to go.
		for (int i = 0; i < 60 && left != null; i++) Player.Frame ();
		Assert.True (left == null);
		Assert.NotNull (GameObject.Find ("mosdathdonghua1(Clone)"));
		Assert.NotNull (GameObject.Find ("blood1(Clone)"));
	}

	[Fact]
	public void Spiders_drop_stop_at_their_height_climb_away_and_score () {
		Game.Level (2);
		zhizhumove spider = Game.Await ("zhizhu(Clone)", 10).GetComponent<zhizhumove> ();
		Player.Run (3.8f);
		float y = spider.transform.position.y;
		// Stop height by ttype: 1 or 5 gives 11; 3, 4 or 8 gives 5; any other gives 7.
		int low = spider.ttype == 1 || spider.ttype == 5 ? 11 : spider.ttype == 3 || spider.ttype == 4 || spider.ttype == 8 ? 5 : 7;
		Assert.True (spider.rigidbody.isKinematic);
		// Height 7 allows 6.7 to 11, the others 0.3 below to 2 above; ttype 3, for example, gives
		// 4.7 to 7.
		Assert.InRange (y, low - 0.3f, low + (low == 7 ? 4 : 2));
		Player.Run (0.5f);
		Assert.True (spider.transform.position.y > y + 2);
		Game.Shoot (spider.gameObject, () => PlayOnePlay.scores > 0);
		// More arrows at the hit spider as it climbs away count nothing.
		int frames = 0;
		// Shoot calls hit() once a frame and once more at the end, so frames++ >= 60 first holds
		// on the 61st call, about a second of shooting.
		Game.Shoot (spider.gameObject, () => frames++ >= 60);
		Assert.Equal (10, PlayOnePlay.scores);
		// Score and mubiaoZhizhu show a single counted hit.
		Assert.Equal (39, guanqiaChangge.mubiaoZhizhu);
	}

	[Fact]
	public void Snakes_crawl_after_a_while_and_score () {
		Game.Level (3);
		GameObject snake = Game.Await ("she(Clone)", 10);
		float x = snake.transform.position.x;
		Player.Run (1.4f);
		// Still at 1.4 seconds and moved by 1.7, so the snake starts crawling in between.
		Assert.Equal (x, snake.transform.position.x);
		Player.Run (0.3f);
		Assert.NotEqual (x, snake.transform.position.x);
		Game.Shoot (snake, () => snake == null);
		Assert.Equal (10, PlayOnePlay.scores);
		Assert.Equal (29, guanqiaChangge.mubiaoShe);
		Assert.NotNull (GameObject.Find ("dath(Clone)"));
	}

	[Fact]
	public void Bats_fly_and_score () {
		Game.Level (4);
		GameObject bat = Game.Await ("bianfu(Clone)", 1);
		Assert.InRange (Travel (bat, 1), 2.9f, 3.1f);
		Game.Shoot (bat, () => bat == null);
		Assert.Equal (20, PlayOnePlay.scores);
		Assert.Equal (29, guanqiaChangge.mubiaoBianfu);
	}

	[Fact]
	public void Hedgehogs_walk_and_score () {
		Game.Level (6);
		GameObject hedgehog = Game.Await ("ciwei(Clone)", 1);
		Assert.InRange (Travel (hedgehog, 1), 1.4f, 1.6f);
		Game.Shoot (hedgehog, () => hedgehog == null);
		Assert.Equal (10, PlayOnePlay.scores);
	}

	[Fact]
	public void Meeting_the_rabbit_goal_saves_and_loads_the_next_level () {
		Game.Level (1);
		Player.Run (2.2f);
		// Goal set to 1 so one hit meets it; the shot waits until level 2 is saved.
		guanqiaChangge.mubiaotuzi = 1;
		Game.Shoot (Object.FindObjectOfType<Path> ().gameObject, () => PlayerPrefs.GetInt ("guanqia") == 2);
		Player.Run (0.9f);
		// The load comes between 0.9 and 1.1 seconds after the save.
		Assert.Equal (1, Application.loadedLevel);
		Player.Run (0.2f);
		Assert.Equal (2, Application.loadedLevel);
	}

	[Fact]
	public void Level_5_needs_all_three_goals_and_level_6_never_advances () {
		Game.Level (5);
		Assert.Equal (90, PlayOnePlay.tilizhi);
		guanqiaChangge.mubiaoShe = -1;
		guanqiaChangge.mubiaoBianfu = 0;
		guanqiaChangge.mubiaoZhizhu = 1;
		Player.Run (1.5f);
		// mubiaoZhizhu still at 1 holds the level at 5 unsaved, while the -1 snake goal reads back
		// as 0.
		Assert.Equal (0, guanqiaChangge.mubiaoShe);
		Assert.Equal (5, Application.loadedLevel);
		Assert.Equal (5, PlayerPrefs.GetInt ("guanqia"));
		guanqiaChangge.mubiaoZhizhu = 0;
		Player.Run (1.2f);
		Assert.Equal (6, PlayerPrefs.GetInt ("guanqia"));
		Assert.Equal (6, Application.loadedLevel);
		Player.Run (0.05f);
		// Level 6 begins with 60 stamina against level 5's 90.
		Assert.Equal (60, PlayOnePlay.tilizhi);
		guanqiaChangge.mubiaotuzi = guanqiaChangge.mubiaoZhizhu = guanqiaChangge.mubiaoShe = guanqiaChangge.mubiaoBianfu = 0;
		Player.Run (2);
		// All goals at 0 for two seconds and level 6 still neither loads nor saves another level.
		Assert.Equal (6, Application.loadedLevel);
		Assert.Equal (6, PlayerPrefs.GetInt ("guanqia"));
	}
}
