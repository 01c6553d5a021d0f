/*
 * Base for the xunit test classes: its constructor gives each test a fresh scene, built as the
 * example builds it, on its own copy of the database, runs the first frame and keeps the ball's
 * script, the record panel and the database. The helpers add and read HiScore rows, run frames and
 * send the trigger messages that physics would send. Tests run one at a time because the stub's
 * scene, Input, Application and Console output are static and are reset here.
 */
using System;
using System.IO;
using System.Linq;
using Mono.Data.Sqlite;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Each test: the example's scene on a copy of new_baza.bytes in a folder of its own, after its first frame.
public class game {

	protected StringWriter output = new StringWriter ();
	protected string folder = Path.Combine (Path.GetTempPath (), Path.GetRandomFileName ());
	protected move_ball ball;
	protected HiScore record;
	protected db_controller db;

	public game () {
		Directory.CreateDirectory (folder);
		File.Copy (Path.Combine (AppDomain.CurrentDomain.BaseDirectory, "new_baza.bytes"), folder + "/new_baza.bytes");
		// Pointing dataPath at this test's folder makes the database start from the same
		// new_baza.bytes in every test.
		Application.dataPath = folder;
		Application.platform = RuntimePlatform.LinuxPlayer;
		SceneManager.loaded = null;
		Input.touched = false;
		Console.SetOut (output);
		scene.build ();
		Engine.Frame ();
		ball = find<move_ball> ("Main Camera");
		record = find<HiScore> ("NewHiScore");
		db = find<db_controller> ("db");
	}

	protected static T find<T> (string name) {
		return GameObject.Find (name).GetComponent<T> ();
	}

	protected void insert (string name, int score) {
		// Parameters keep names with quotes, such as O'Neil, intact.
		var command = new SqliteCommand ("insert into HiScore (name, score) values (@name, @score)", db.con_db);
		command.Parameters.AddWithValue ("@name", name);
		command.Parameters.AddWithValue ("@score", score);
		command.ExecuteNonQuery ();
	}

	// The table's rows, "name score", in the order saved.
	protected string[] rows () {
		var reader = new SqliteCommand ("select name, score from HiScore order by ID", db.con_db).ExecuteReader ();
		var all = new System.Collections.Generic.List<string> ();
		while (reader.Read ())
			all.Add (reader [0] + " " + reader [1]);
		return all.ToArray ();
	}

	protected void frames (int count) {
		for (; count > 0; count--)
			Engine.Frame ();
	}

	// The ball touches an object, as the physics engine reports it.
	protected void hit (GameObject g) {
		g.SendMessage ("OnTriggerEnter2D", ball.ball.GetComponent<Collider2D> ());
	}

	protected GameObject[] obstacles () {
		return UnityEngine.Object.FindObjectsOfType<anim_down> ().Select (a => a.gameObject).ToArray ();
	}
}
