/*
 * Builds the top-ten high-score table. scrit hides the main menu and reads up to ten hiScore rows,
 * highest score first, through the shared db_controller connection. For each row it clones the
 * name, score and number text prefabs, plus a divider line, under parent. Every clone is tagged
 * "udalit" so that destroy can find and remove them later. scrit2 only swaps the panels back and
 * leaves the clones in place.
 */
using UnityEngine;
using UnityEngine.UI;
using Mono.Data.Sqlite;

public class ListOfScore : MonoBehaviour {

	public GameObject numeric;
	public GameObject name;
	public GameObject score;
	public GameObject line;
	public GameObject parent;
	public db_controller db;
	public GameObject glavMenu;
	public GameObject List1;

	public GameObject nameCopy ;
	public GameObject scoreCopy;
	public GameObject numericCopy;
	public GameObject lineCopy;

	public void scrit(){
		GameObject.Find ("Main Camera").GetComponent<move_ball> ().view = "list";


		// Each row starts at this world y and moves down 0.65, so the tenth row sits at 7.1 -
		// 9*0.65 = 1.25.
		float y = 7.1f;
		int numer = 1;

		glavMenu.SetActive (false);
		List1.SetActive (true);

		// Проверяем есть или нет коннект к
		if (db.con_db == null) {
			// Opens the connection here if none is set yet.
			db.connection ();
		}

		// Создаем запрос
		db.cmd_db = new SqliteCommand("select * from hiScore order by score desc limit 10;", db.con_db );

		// Выполняем запрос
		db.rdr = db.cmd_db.ExecuteReader ();


		while (db.rdr.Read ()) {
			// имена
			nameCopy = Instantiate (name);
			nameCopy.transform.SetParent (parent.transform);
			// Positions are world coordinates set after parenting; score and number sit 0.14 below
			// the name.
			nameCopy.transform.position = new Vector3 (1.8f, y ,0);
			nameCopy.transform.localScale = new Vector3 (1, 1, 1);
			nameCopy.transform.name = "nom";
			nameCopy.transform.tag = "udalit";

			nameCopy.GetComponent<Text> ().text = db.rdr ["name"].ToString();

			// очки
			scoreCopy = Instantiate (score);
			scoreCopy.transform.SetParent (parent.transform);
			scoreCopy.transform.position = new Vector3 (4.5f, y - 0.14f, 0);
			scoreCopy.transform.localScale = new Vector3 (1, 1, 1);
			scoreCopy.transform.name = "shot";
			scoreCopy.transform.tag = "udalit";

			scoreCopy.GetComponent<Text> ().text = db.rdr ["score"].ToString();

			// номера
			numericCopy = Instantiate (numeric);
			numericCopy.transform.SetParent (parent.transform);
			numericCopy.transform.position = new Vector3 (0.5f, y - 0.14f, 0);
			numericCopy.transform.localScale = new Vector3 (1, 1, 1);
			numericCopy.transform.name = "nomer";
			numericCopy.transform.tag = "udalit";

			numericCopy.GetComponent<Text> ().text = numer.ToString();

			// Divider lines go only under rows 1 to 9, so none follows the tenth row.
			if (numer <= 9) {
				// полоски
				lineCopy = Instantiate (line);
				lineCopy.transform.SetParent (parent.transform);
				lineCopy.transform.position = new Vector3 (2.95f, y - 0.28f, 0);
				lineCopy.transform.name = "line";
				lineCopy.transform.tag = "udalit";

				lineCopy.transform.localScale = new Vector3 (520, 3, 1);
			}
			numer++;
			y -= 0.65f;

		}
		// Closing the reader releases the shared rdr before db runs another query.
		db.rdr.Close ();
	}
	public void scrit2(){
		glavMenu.SetActive (true);
		List1.SetActive (false);
	}
	/// <summary>
	/// Removes every object tagged "udalit" in the scene, not only the clones made by scrit.
	/// </summary>
	public void destroy(){
		GameObject[] objects;

		// Будем удалять очки с тегом "udalit"
		objects = GameObject.FindGameObjectsWithTag ("udalit");

		// Запускаем цикл, который пройдется по каждому найденному объекту
		foreach (GameObject obj in objects) {
			Destroy (obj); // и уничтожит его!
		}
	}
}
