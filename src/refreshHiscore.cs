using UnityEngine;
using UnityEngine.UI;
using Mono.Data.Sqlite;

public class refreshHiscore : MonoBehaviour {

	public Text text;
	public db_controller db;

	/// <summary>
	/// Shows the best score in the table.
	/// </summary>
	public void refresh(){
		// проверка включено ли соединение
		if (db.con_db == null) {
			db.connection ();
		}

		db.cmd_db = new SqliteCommand ("select max(score) from HiScore;", db.con_db);
		db.rdr = db.cmd_db.ExecuteReader ();

		while (db.rdr.Read ()) {
			text.text = db.rdr [0].ToString ();
		}
	}
}
