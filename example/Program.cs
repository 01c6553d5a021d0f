// The start: plays the engine's part for a person. It builds the scene, then reads one command a line,
// passes it on as the engine would (frames, touches, clicks, collisions) and prints what the screen shows.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program {

	/// <summary>
	/// These are found once in Main and kept, because show and the commands need them even while
	/// their objects are off and GameObject.Find would miss them.
	/// </summary>
	static move_ball ball;
	static HiScore record;
	static nastr menu;
	static ListOfScore list;
	static Fon music;

	/// <summary>
	/// Parses with the invariant culture, so "0.5" reads the same in any locale. Text that is not a
	/// number throws, and Main does not catch it.
	/// </summary>
	static float number (string text) {
		return float.Parse (text, CultureInfo.InvariantCulture);
	}

	/// <summary>
	/// Prints up to two decimals with no trailing zeros: 2.8 gives "2.8", 3 gives "3", and 0.126
	/// gives "0.13".
	/// </summary>
	static string text (float value) {
		return value.ToString ("0.##", CultureInfo.InvariantCulture);
	}

	static string on (GameObject g) {
		return g.activeSelf ? "on" : "off";
	}

	// The ball touches the lowest object with T.
	static void hit<T> () where T : Component {
		// FindObjectsOfType sees only active scene objects, so prefabs are skipped. If nothing is
		// found, FirstOrDefault gives null, the implicit bool is false and no message is sent.
		var lowest = UnityEngine.Object.FindObjectsOfType<T> ().OrderBy (t => t.transform.position.y).FirstOrDefault ();
		if (lowest) lowest.gameObject.SendMessage ("OnTriggerEnter2D", ball.ball.GetComponent<Collider2D> ());
	}

	/// <summary>
	/// Runs one engine frame, then the events the stub has no physics for. Falling obstacles reach
	/// the destroy trigger, and a loaded "baner" scene is built on top of the current one, run for
	/// one frame so its scripts start, then removed.
	/// </summary>
	static void frame () {
		Engine.Frame ();
		// What falls below the screen enters the "destroy" trigger.
		foreach (var fall in UnityEngine.Object.FindObjectsOfType<anim_down> ().Where (a => a.transform.position.y < -1))
			GameObject.Find ("destroy").SendMessage ("OnTriggerEnter2D", fall.GetComponent<Collider2D> ());
		if (SceneManager.loaded == "baner") {
			// Cleared first so that the next frame does not build the banner again.
			SceneManager.loaded = null;
			scene.baner ();
			Engine.Frame ();
			UnityEngine.Object.Destroy (GameObject.Find ("baner"));
		}
	}

	static void show () {
		Console.WriteLine ("score " + ball.text.text + " | " + GameObject.Find ("level").GetComponent<Text> ().text + " | best " + GameObject.Find ("bestScore").GetComponent<Text> ().text + " | view " + ball.view + (ball.pause ? " | paused" : ""));
		Console.WriteLine ("game over: score " + record.newScoreText.text + ", best " + record.HiscoreText.text + " by " + record.textName.text);
		// The record panel is built at x 22.8 and moves near x 2.8 for a new record, so an x below
		// 10 means it is showing.
		if (record.transform.position.x < 10)
			Console.WriteLine ("new record " + record.NewRecordScore.text + "! your name?");
		Console.WriteLine ("menu x " + text (GameObject.Find ("Panel").transform.position.x) + " | main menu " + on (menu.glavMenu) + ", settings " + on (menu.nastroyki) + ", score table " + on (list.List1) + " | sound " + (music.sound.sound ? "on" : "off"));
		var obstacles = UnityEngine.Object.FindObjectsOfType<anim_down> ().OrderBy (o => o.transform.position.y).ToArray ();
		// Obstacles are sorted upward, so index 0 is the lowest one. If there are none, the line
		// ends at the count.
		var lowest = obstacles.Length > 0 ? ", lowest " + obstacles [0].name + " at y " + text (obstacles [0].transform.position.y) : "";
		// The lowest obstacle's deadly parts, where they stand and how far they have turned.
		foreach (var part in UnityEngine.Object.FindObjectsOfType<dead_trig> ().Where (d => Math.Abs (d.transform.position.y - obstacles [0].transform.position.y) < 0.01f))
			lowest += ", " + part.name + " x " + text (part.transform.position.x) + " turn " + text (part.transform.rotation.z);
		Console.WriteLine ("ball x " + text (ball.ball.transform.position.x) + " | obstacles " + obstacles.Length + lowest);
		string row = null;
		// Tagged table objects come in creation order. Each "nom" object, which holds a name,
		// starts a new printed row, "line" prints as a rule, and "nomer" gets a # before its
		// number.
		foreach (var g in GameObject.FindGameObjectsWithTag ("udalit")) {
			if (g.name == "nom") {
				if (row != null) Console.WriteLine (row);
				row = "  ";
			}
			row += g.name == "line" ? " ---" : (g.name == "nomer" ? " #" : " ") + g.GetComponent<Text> ().text;
		}
		if (row != null) Console.WriteLine (row);
	}

	public static void Main () {
		scene.build ();
		var camera = GameObject.Find ("Main Camera");
		ball = camera.GetComponent<move_ball> ();
		record = GameObject.Find ("NewHiScore").GetComponent<HiScore> ();
		menu = GameObject.Find ("glavMenu").GetComponent<nastr> ();
		list = menu.GetComponent<ListOfScore> ();
		music = GameObject.Find ("music").GetComponent<Fon> ();
		// The first frame runs every Start before anything is shown; for example, restart records
		// the Panel's position then.
		frame ();
		show ();
		string line;
		while ((line = Console.ReadLine ()) != null) {
			// Splitting into at most two parts lets the argument of name hold spaces. An empty
			// line gives "", which falls to the help text.
			var words = line.Trim ().Split (new [] { ' ' }, 2);
			var arg = words.Length > 1 ? words [1] : "";
			Console.WriteLine ("> " + line);
			switch (words [0]) {
			case "play":
				// Does what a tap on Play does: the button's press and release scaling, then the
				// game start.
				var button = GameObject.Find ("Play");
				button.GetComponent<click> ().onClicksmall ();
				button.GetComponent<click> ().onClickBig ();
				button.GetComponent<play> ().gameStart ();
				break;
			case "touch":
				// The finger stays down until release, and each frame moves the ball to this x,
				// because the stub's ScreenToWorldPoint leaves x unchanged.
				Input.touched = true;
				Input.mousePosition = new Vector3 (number (arg), 0, 0);
				break;
			case "release": Input.touched = false; break;
			case "frames":
				for (int i = int.Parse (arg); i > 0; i--)
					frame ();
				break;
			case "gate": hit<Ochko_trig> (); break;
			case "crash": hit<dead_trig> (); break;
			case "name":
				// The field and its OK button are on the record panel: out of view, nothing to type in.
				if (record.transform.position.x >= 10)
					break;
				record.InputName.text = arg;
				record.saveName ();
				break;
			case "list":
				// Removes rows left by an earlier opening of the table before scrit builds them
				// again.
				list.destroy ();
				list.scrit ();
				break;
			case "back": list.scrit2 (); break;
			case "settings": menu.scrit (); break;
			case "menu": menu.GlavMenuOn (); break;
			case "sound": music.sound.offSound1 (); break;
			case "fon":
				// The slider sets the volume, and play starts the music again so that the new
				// value is used.
				ball.VolumeFon.value = number (arg);
				music.play ();
				break;
			case "coin": ball.VolumeCoin.value = number (arg); break;
			// Sent the way the engine sends it to every script on the camera. move_ball stores the
			// value, and its Update does nothing while pause is set.
			case "pause": camera.SendMessage ("OnApplicationPause", true); break;
			case "resume": camera.SendMessage ("OnApplicationPause", false); break;
			default: Console.WriteLine ("commands: play, touch X, release, frames N, gate, crash, name TEXT, list, back, settings, menu, sound, fon V, coin V, pause, resume"); break;
			}
			show ();
		}
	}
}
