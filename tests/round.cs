/*
 * Exercises the game through xUnit tests: each test sets fields on the shared ball and scene
 * objects, advances play one Engine.Frame at a time, then asserts on positions, scores, texts and
 * the text gathered in output. The start and crash helpers begin and end a round. Most tests call
 * start and then one frame before any obstacle exists to inspect.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class round : game {

	/// <summary>
	/// Begins a round through the play component on the object named "Play".
	/// </summary>
	void start () {
		find<play> ("Play").gameStart ();
	}

	/// <summary>
	/// Ends the round by hitting the first dead_trig found; First throws if the scene has none.
	/// </summary>
	void crash () {
		hit (UnityEngine.Object.FindObjectsOfType<dead_trig> ().First ().gameObject);
	}

	[Fact]
	public void play_starts_a_round_from_zero () {
		// The 70 stored for ann must appear as the best score, while the preset 50 points and the
		// restarting flag must be cleared by start.
		insert ("ann", 70);
		ball.ochki = 50;
		find<restart> ("Main Camera").restarting = true;
		start ();
		Assert.Equal ("0", ball.text.text);
		Assert.Equal (0, ball.ochki);
		Assert.True (ball.play);
		Assert.False (find<restart> ("Main Camera").restarting);
		Assert.Equal ("70", find<Text> ("bestScore").text);
		// The panel sits at x 10 during play and at x 0 after a crash.
		Assert.Equal (10f, GameObject.Find ("Panel").transform.position.x);
	}

	[Fact]
	public void obstacles_scroll_down_hold_while_paused_and_go_on_restart () {
		start ();
		Engine.Frame ();
		var obstacle = obstacles ().Single ();
		Engine.Frame ();
		// The first obstacle appears at y 11 and moves by the speed of -0.012 per frame, so one
		// more frame leaves it at 10.988.
		Assert.Equal (11 - 0.012f, obstacle.transform.position.y, 4);
		GameObject.Find ("Main Camera").SendMessage ("OnApplicationPause", true);
		frames (3);
		Assert.Equal (11 - 0.012f, obstacle.transform.position.y, 4);
		GameObject.Find ("Main Camera").SendMessage ("OnApplicationPause", false);
		// Setting restarting makes the next frame destroy the obstacle, which a false
		// UnityEngine.Object reports.
		find<restart> ("Main Camera").restarting = true;
		Engine.Frame ();
		Assert.False (obstacle);
	}

	[Fact]
	public void obstacles_move_and_turn_back_at_their_ends () {
		ball.play = ball.pause = true;
		ball.scorost = -0.01f;
		var copies = ball.bariers.Select (UnityEngine.Object.Instantiate).ToArray ();
		var gap = copies [0].GetComponent<barier> ();
		var swing = copies [1].GetComponent<barier_anim> ();
		var blocks = new [] { GameObject.Find ("anim_block_left").transform, GameObject.Find ("anim_block_right").transform };
		var moving = new Func<float>[] {
			() => swing.right.transform.position.x,
			() => blocks [0].localScale.x,
			() => GameObject.Find ("box").transform.position.x,
			() => GameObject.Find ("spinner").transform.position.x,
			() => GameObject.Find ("axe").transform.rotation.z,
		};
		// Each row holds the low and high end of the matching entry in moving, for example 4.22
		// and 8.73 for the swing's right part.
		var ends = new [,] { { 4.22f, 8.73f }, { 0, 2.2f }, { 0, 5.5f }, { 0.35f, 5.2f }, { -0.5f, 0.5f } };
		var low = moving.Select (m => m ()).ToArray ();
		var high = low.ToArray ();
		Engine.Frame ();
		// The gap's left part plus 4 must land between 1.25 and 5.35, and its right part must stay
		// 6 units to the right of the left part.
		float shift = gap.left.transform.position.x + 4;
		Assert.InRange (shift, 1.25f, 5.35f);
		Assert.Equal (shift, gap.right.transform.position.x - 2, 4);
		Assert.True (GameObject.Find ("wheel").transform.rotation.z > 0);
		Assert.True (GameObject.Find ("block").transform.rotation.z < 0);
		Assert.True (GameObject.Find ("vert").transform.rotation.z > 0);
		// A thousand frames give each motion time to reach both ends, and each recorded extreme
		// may pass its end by at most 0.07.
		for (int frame = 0; frame < 1000; frame++) {
			Engine.Frame ();
			for (int i = 0; i < moving.Length; i++) {
				low [i] = Math.Min (low [i], moving [i] ());
				high [i] = Math.Max (high [i], moving [i] ());
			}
			// The swing's parts stay 7 apart, and the two blocks sum to x 6, so they mirror each
			// other about x 3.
			Assert.Equal (-7, swing.left.transform.position.x - swing.right.transform.position.x, 3);
			Assert.Equal (6, blocks [0].position.x + blocks [1].position.x, 3);
		}
		for (int i = 0; i < moving.Length; i++) {
			Assert.InRange (low [i], ends [i, 0] - 0.07f, ends [i, 0]);
			Assert.InRange (high [i], ends [i, 1], ends [i, 1] + 0.07f);
		}
	}

	[Fact]
	public void what_enters_destroy_is_removed () {
		var above = UnityEngine.Object.Instantiate (ball.bariers [0]);
		var copy = UnityEngine.Object.Instantiate (ball.bariers [0]);
		// Only the copy whose collider enters is removed, and the other instance stays.
		GameObject.Find ("destroy").SendMessage ("OnTriggerEnter2D", copy.GetComponent<Collider2D> ());
		Assert.False (copy);
		Assert.True (above);
	}

	[Fact]
	public void the_ball_through_a_gate_scores_10_with_the_coin_sound () {
		start ();
		Engine.Frame ();
		var gate = UnityEngine.Object.FindObjectsOfType<Ochko_trig> ().Single ().gameObject;
		// An obstacle entering the gate scores nothing; only hitting it gives 10 points, plays the
		// coin sound and removes the gate.
		gate.SendMessage ("OnTriggerEnter2D", obstacles ().Single ().GetComponent<Collider2D> ());
		Assert.Equal (0, ball.ochki);
		hit (gate);
		Assert.Equal (10, ball.ochki);
		Assert.Equal ("10", ball.text.text);
		Assert.Contains ("plays coin at volume 1", output.ToString ());
		Assert.False (gate);
	}

	[Fact]
	public void the_ball_follows_a_touch_and_level_speed_and_obstacles_follow_the_points () {
		Input.touched = true;
		Input.mousePosition = new Vector3 (1.5f, 0, 0);
		Engine.Frame ();
		Assert.Equal (3f, ball.ball.transform.position.x);
		Assert.Equal (0f, ball.scorost);
		Assert.Empty (obstacles ());
		start ();
		Engine.Frame ();
		Assert.Equal (1.5f, ball.ball.transform.position.x);
		Assert.Equal (-0.012f, ball.scorost, 5);
		var first = obstacles ().Single ();
		Assert.Equal (11f, first.transform.position.y);
		// At 100 points with the obstacle at y 7.5, the level becomes 2 and the speed -0.014, yet
		// no obstacle is added until y 7.
		ball.ochki = 100;
		first.transform.position = new Vector3 (first.transform.position.x, 7.5f, 0);
		Engine.Frame ();
		Assert.Equal (2, ball.level);
		Assert.Equal ("Level - 2", find<Text> ("level").text);
		Assert.Equal (-0.014f, ball.scorost, 5);
		Assert.Single (obstacles ());
		first.transform.position = new Vector3 (first.transform.position.x, 7, 0);
		Engine.Frame ();
		Assert.Equal (2, obstacles ().Length);
		ball.play = false;
		Engine.Frame ();
		Assert.Equal (0f, ball.scorost);
	}

	[Fact]
	public void a_crash_ends_the_round_once () {
		start ();
		Engine.Frame ();
		// The crash counts the score from this text, and the second crash must not play the dead
		// sound again.
		ball.text.text = "30";
		crash ();
		crash ();
		Assert.False (ball.play);
		Assert.Single (output.ToString ().Split ('\n'), line => line.StartsWith ("plays dead"));
		Assert.Equal ("hiscore", ball.view);
		Assert.Equal (0f, GameObject.Find ("Panel").transform.position.x);
		Engine.Frame ();
		Assert.Empty (obstacles ());
	}

	[Fact]
	public void the_banner_shows_at_start_and_the_ad_scene_every_fourth_round () {
		Assert.Contains ("ad: banner", output.ToString ());
		for (int round = 1; round <= 5; round++) {
			start ();
			Engine.Frame ();
			if (round == 4)
				ball.text.text = "50";
			crash ();
			Engine.Frame ();
			// Only the fifth crash loads the ad scene, and round 4 also saves a record name.
			Assert.Equal (round == 5 ? "baner" : null, SceneManager.loaded);
			if (round == 4) {
				record.InputName.text = "ann";
				record.saveName ();
			}
		}
		scene.baner ();
		Engine.Frame ();
		Assert.Contains ("ad: interstitial", output.ToString ());
	}
}
