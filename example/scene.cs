// The engine's part: builds the game's scene as the scripts find it. The game's rules stay in src/.
using UnityEngine;
using UnityEngine.UI;

public static class scene {

	/// <summary>
	/// Holds the gate of the obstacle built last. obstacles() reads it right after each obstacle
	/// call, before the next call replaces it.
	/// </summary>
	static GameObject gate;

	/// <summary>
	/// The position is set before parenting and SetParent keeps it, so x and y are world
	/// coordinates. Children take the parent's prefab flag, so parts built under a prefab also stay
	/// out of the scene.
	/// </summary>
	static GameObject obj (string name, GameObject parent = null, float x = 0, float y = 0) {
		var g = new GameObject (name);
		g.transform.position = new Vector3 (x, y, 0);
		if (parent) {
			g.transform.SetParent (parent.transform);
			g.prefab = parent.prefab;
		}
		return g;
	}

	static T make<T> (string name, GameObject parent = null, float x = 0, float y = 0) where T : Component, new () {
		return obj (name, parent, x, y).AddComponent<T> ();
	}

	// A part of an obstacle that kills on touch.
	static GameObject dead (GameObject parent, string name, float x) {
		var part = obj (name, parent, x);
		part.AddComponent<BoxCollider2D> ();
		part.AddComponent<dead_trig> ();
		return part;
	}

	// An obstacle prefab, kept out of the scene: it scrolls down, and the ball scores at its gate.
	static GameObject obstacle (string name) {
		// Prefab roots sit at 0,0 until move_ball copies one and sets its y to 11.
		var root = new GameObject (name) { prefab = true };
		root.AddComponent<anim_down> ();
		root.AddComponent<BoxCollider2D> ();
		// The scoring gate sits at x 3 in every obstacle.
		gate = obj ("ochko", root, 3);
		gate.AddComponent<BoxCollider2D> ();
		gate.AddComponent<Ochko_trig> ();
		return root;
	}

	/// <summary>
	/// Eight prefabs in all; move_ball's Update picks one at random each time it places an
	/// obstacle.
	/// </summary>
	static GameObject[] obstacles () {
		var gap = obstacle ("barier");
		var b = gap.AddComponent<barier> ();
		b.ochko = gate;
		b.left = dead (gap, "left", -4);
		b.right = dead (gap, "right", 2);
		var swing = obstacle ("barier_anim");
		var a = swing.AddComponent<barier_anim> ();
		a.left = dead (swing, "left", -1);
		a.right = dead (swing, "right", 6);
		var wheel = obstacle ("koleso");
		dead (wheel, "wheel", 3).AddComponent<koleso> ();
		var axe = obstacle ("topor");
		dead (axe, "axe", 3).AddComponent<toporRotate> ();
		var spinner = obstacle ("vertushka");
		var v = dead (spinner, "spinner", 1).AddComponent<vertushka> ();
		// vert is a deadly child of the spinner part, so it moves with it.
		v.vert = dead (v.gameObject, "vert", 1);
		var blocks = obstacle ("blocks");
		foreach (var block in new [] { dead (blocks, "anim_block_left", 0), dead (blocks, "anim_block_right", 6) }) {
			block.AddComponent<block_left> ();
			// Both blocks start with an x scale of 0.
			block.transform.localScale = new Vector3 (0, 1, 1);
		}
		var box = obstacle ("smallBox");
		dead (box, "box", 2).AddComponent<smallBox> ();
		var middle = obstacle ("middleBlock");
		dead (middle, "block", 3).AddComponent<rotateMiddleBlock> ();
		return new [] { gap, swing, wheel, axe, spinner, blocks, box, middle };
	}

	public static void build () {
		// Empties the stub's scene first, so building again, as each test does, starts from
		// nothing.
		Engine.Clear ();
		var db = make<db_controller> ("db");
		db.text = db.gameObject.AddComponent<Text> ();
		var best = make<refreshHiscore> ("bestScore");
		best.text = best.gameObject.AddComponent<Text> ();
		best.db = db;

		// The camera holds the ball's script, the end of a round and both ad components, so a
		// message sent to it reaches all of them.
		var camera = obj ("Main Camera");
		camera.AddComponent<Camera> ();
		var ball = camera.AddComponent<move_ball> ();
		camera.AddComponent<restart> ();
		camera.AddComponent<CallAdMob> ();
		camera.AddComponent<AdMob> ();
		ball.view = "menu";
		ball.text = make<Text> ("score");
		ball.text.text = "0";
		ball.ball = obj ("ball", null, 3, 2);
		ball.ball.AddComponent<BoxCollider2D> ();
		ball.bariers = obstacles ();
		var level = make<newLevel> ("level");
		level.text = level.gameObject.AddComponent<Text> ();

		var panel = obj ("Panel");
		panel.AddComponent<scritMenu> ();
		make<play> ("Play", panel).refresh = best;
		GameObject.Find ("Play").AddComponent<click> ();
		make<scritMenu> ("CanvasGameOver1");

		// Built out of view at x 22.8; a new record moves it in.
		var record = make<HiScore> ("NewHiScore", null, 22.8f, 5);
		// Several Text components sit on one object. Each field keeps its own, because
		// GetComponent<Text> would give only the first.
		record.NewRecordScore = record.gameObject.AddComponent<Text> ();
		record.HiscoreText = record.gameObject.AddComponent<Text> ();
		record.newScoreText = record.gameObject.AddComponent<Text> ();
		record.textName = record.gameObject.AddComponent<Text> ();
		record.InputName = record.gameObject.AddComponent<InputField> ();
		record.db = db;
		record.refresh = best;

		var menu = make<nastr> ("glavMenu");
		// The main menu is this object itself, so hiding it also hides nastr and ListOfScore, and
		// GameObject.Find stops finding "glavMenu".
		menu.glavMenu = menu.gameObject;
		menu.nastroyki = obj ("nastroyki");
		ball.VolumeFon = make<Slider> ("VolumeFon", menu.nastroyki);
		ball.VolumeCoin = make<Slider> ("VolumeCoin", menu.nastroyki);
		var sound = make<offSound> ("soundButton", menu.nastroyki);
		sound.newSpriteOn = new Sprite { name = "sound on" };
		sound.newSpriteOff = new Sprite { name = "sound off" };
		sound.gameObject.AddComponent<SpriteRenderer> ().sprite = sound.newSpriteOn;
		// Settings start hidden, with the sliders and sound button under them; scripts reach those
		// only through the fields set here.
		menu.nastroyki.SetActive (false);

		var list = menu.gameObject.AddComponent<ListOfScore> ();
		list.glavMenu = menu.gameObject;
		list.List1 = obj ("List1");
		list.parent = obj ("rows", list.List1);
		list.db = db;
		list.name = make<Text> ("name").gameObject;
		list.score = make<Text> ("score").gameObject;
		list.numeric = make<Text> ("numeric").gameObject;
		list.line = obj ("line");
		// The templates are prefabs, so searches skip them, while the copies that ListOfScore
		// makes from them are found.
		foreach (var template in new [] { list.name, list.score, list.numeric, list.line })
			template.prefab = true;
		list.List1.SetActive (false);

		// Each sound script gets the sound button, through which it learns whether sound is off.
		var dead = make<AudioSource> ("sound").gameObject.AddComponent<raznieZvuki> ();
		dead.AudioDead = new AudioClip { name = "dead" };
		dead.sound = sound;
		var coin = make<AudioSource> ("coinSound").gameObject.AddComponent<coin> ();
		coin.AudioProhodBarier = new AudioClip { name = "coin" };
		coin.sound = sound;
		var music = make<AudioSource> ("music").gameObject.AddComponent<Fon> ();
		music.AudioFon = new AudioClip { name = "music" };
		music.sound = sound;

		// The host sends falling obstacles to this trigger once they drop below y -1.
		make<BoxCollider2D> ("destroy", null, 3, -2).gameObject.AddComponent<destroy> ();
	}

	// The scene "baner": one object that shows the interstitial when it starts.
	public static void baner () {
		// This is added to the current scene rather than a fresh one; the host runs one frame and
		// then destroys it.
		var g = obj ("baner");
		g.AddComponent<AdMob> ();
		g.AddComponent<loadBaner> ();
	}
}
