/*
 * Tests of the menus and of record keeping, each on the scene and database that game prepares.
 * They cover entering a record, saving a name, the top-ten table, the settings screen, turning
 * sound off and on, the button's press scaling, and opening the database on desktop and on
 * Android.
 */
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class menus : game {

	/// <summary>
	/// The database's first row is "none 0". Because 50 beats 40, the panel moves to (2.8, 5) and
	/// waits for a name, and nothing is saved yet.
	/// </summary>
	[Fact]
	public void a_score_above_the_best_asks_for_a_name_and_saves_nothing () {
		insert ("ann", 40);
		ball.text.text = "50";
		record.TestHiScore ();
		Assert.Equal ("hiscore", ball.view);
		Assert.Equal (2.8f, record.transform.position.x);
		Assert.Equal (5f, record.transform.position.y);
		Assert.True (record.saveNameBool);
		Assert.Equal ("50", record.NewRecordScore.text);
		Assert.Equal (new [] { "none 0", "ann 40" }, rows ());
	}

	/// <summary>
	/// 30 is below 40 and 40 only equals it, so neither is a record and each is saved at once under
	/// none.
	/// </summary>
	[Fact]
	public void a_score_not_above_the_best_is_saved_as_none () {
		insert ("ann", 40);
		ball.text.text = "30";
		record.TestHiScore ();
		Assert.Equal ("none 30", rows ().Last ());
		Assert.Equal ("40 ann 30", record.HiscoreText.text + " " + record.textName.text + " " + record.newScoreText.text);
		ball.text.text = "40";
		record.TestHiScore ();
		Assert.False (record.saveNameBool);
		Assert.Equal ("none 40", rows ().Last ());
	}

	/// <summary>
	/// An empty name is not saved and leaves the panel in view. O'Neil is saved, the panel goes
	/// back to x 22.8 (checked to three places) and best shows 50.
	/// </summary>
	[Fact]
	public void a_record_takes_a_name_and_an_empty_one_does_nothing () {
		ball.text.text = "50";
		record.TestHiScore ();
		record.saveName ();
		Assert.True (record.saveNameBool);
		Assert.Equal (2.8f, record.transform.position.x);
		Assert.Single (rows ());
		record.InputName.text = "O'Neil";
		record.saveName ();
		Assert.False (record.saveNameBool);
		Assert.Equal (22.8f, record.transform.position.x, 3);
		Assert.Equal ("O'Neil 50", rows ().Last ());
		Assert.Equal ("50 O'Neil 50", record.HiscoreText.text + " " + record.textName.text + " " + find<Text> ("bestScore").text);
	}

	/// <summary>
	/// Scores 10 to 110 go to p1 to p11. The table shows the best ten, p11 down to p2, numbered 1
	/// to 10, with 9 lines between the rows.
	/// </summary>
	[Fact]
	public void the_score_table_shows_the_top_ten_and_goes_back () {
		for (int i = 1; i <= 11; i++)
			insert ("p" + i, i * 10);
		var list = find<ListOfScore> ("glavMenu");
		list.scrit ();
		Assert.Equal ("list", ball.view);
		Assert.False (list.glavMenu.activeSelf);
		var shown = GameObject.FindGameObjectsWithTag ("udalit");
		string[] texts (string name) => shown.Where (g => g.name == name).Select (g => g.GetComponent<Text> ().text).ToArray ();
		Assert.Equal (Enumerable.Range (2, 10).Reverse ().Select (i => "p" + i), texts ("nom"));
		Assert.Equal (Enumerable.Range (2, 10).Reverse ().Select (i => (i * 10).ToString ()), texts ("shot"));
		Assert.Equal (Enumerable.Range (1, 10).Select (i => i.ToString ()), texts ("nomer"));
		Assert.Equal (9, shown.Count (g => g.name == "line"));
		list.destroy ();
		Assert.Empty (GameObject.FindGameObjectsWithTag ("udalit"));
		list.scrit2 ();
		Assert.True (list.glavMenu.activeSelf);
		Assert.False (list.List1.activeSelf);
	}

	[Fact]
	public void the_settings_screen_opens_and_goes_back () {
		var menu = find<nastr> ("glavMenu");
		menu.scrit ();
		Assert.Equal ("nastr", ball.view);
		Assert.Equal ("off on", (menu.glavMenu.activeSelf ? "on" : "off") + " " + (menu.nastroyki.activeSelf ? "on" : "off"));
		menu.GlavMenuOn ();
		Assert.Equal ("on off", (menu.glavMenu.activeSelf ? "on" : "off") + " " + (menu.nastroyki.activeSelf ? "on" : "off"));
	}

	/// <summary>
	/// Output is cleared so that only the sounds are counted. With sound off nothing plays; with
	/// sound back on the sliders' volumes are used, and Replace drops Windows line ends.
	/// </summary>
	[Fact]
	public void sound_turns_off_and_on_and_takes_the_sliders_volumes () {
		var music = find<Fon> ("music");
		var button = music.sound;
		output.GetStringBuilder ().Clear ();
		button.offSound1 ();
		Assert.Equal (button.newSpriteOff, button.GetComponent<SpriteRenderer> ().sprite);
		music.play ();
		find<coin> ("coinSound").playProhodBarier ();
		find<raznieZvuki> ("sound").playDead ();
		Assert.Equal ("", output.ToString ());
		button.offSound1 ();
		Assert.Equal (button.newSpriteOn, button.GetComponent<SpriteRenderer> ().sprite);
		ball.VolumeFon.value = 0.3f;
		ball.VolumeCoin.value = 0.6f;
		music.play ();
		find<coin> ("coinSound").playProhodBarier ();
		Assert.Equal (0.3f, find<AudioSource> ("sound").volume);
		Assert.True (music.GetComponent<AudioSource> ().loop);
		Assert.Equal ("plays music at volume 0.3\nplays coin at volume 0.6\n", output.ToString ().Replace ("\r", ""));
	}

	/// <summary>
	/// The press scales 2 up to 3.2, which is 1.6 times, and the release gives 2 back.
	/// </summary>
	[Fact]
	public void a_pressed_button_grows_and_gets_its_scale_back () {
		var button = find<click> ("Play");
		button.transform.localScale = new Vector3 (2, 2, 1);
		button.onClicksmall ();
		Assert.Equal (3.2f, button.transform.localScale.x);
		button.onClickBig ();
		Assert.Equal (new Vector3 (2, 2, 1), button.transform.localScale);
	}

	/// <summary>
	/// On desktop the file at dataPath opens directly. On Android it is copied out of the apk's
	/// assets into persistentDataPath only once, so a second connection still sees the row inserted
	/// after the first.
	/// </summary>
	[Fact]
	public void the_database_opens_at_dataPath_or_once_out_of_the_apk () {
		Assert.Equal (ConnectionState.Open, db.con_db.State);
		Assert.Equal ("URI=file:" + folder + "/new_baza.bytes", db.con_db.ConnectionString);
		var apk = folder + "/game.apk";
		using (var zip = new ZipArchive (File.Create (apk), ZipArchiveMode.Create))
		using (var entry = zip.CreateEntry ("assets/new_baza.bytes").Open ()) {
			var bytes = File.ReadAllBytes (folder + "/new_baza.bytes");
			entry.Write (bytes, 0, bytes.Length);
		}
		Application.platform = RuntimePlatform.Android;
		Application.dataPath = apk;
		Application.persistentDataPath = Directory.CreateDirectory (folder + "/phone").FullName;
		db.connection ();
		Assert.Equal (new [] { "none 0" }, rows ());
		insert ("ann", 10);
		db.connection ();
		Assert.Equal (new [] { "none 0", "ann 10" }, rows ());
	}

	/// <summary>
	/// A dataPath with no database file puts the SQLite error in the db's text, and no exception
	/// reaches the test.
	/// </summary>
	[Fact]
	public void a_database_error_shows_in_the_text () {
		Application.dataPath = folder + "/missing";
		db.connection ();
		Assert.Contains ("Unable to open the database file", db.text.text);
	}
}
