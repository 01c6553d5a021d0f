using UnityEngine;
using Mono.Data.Sqlite;
using System;
using System.IO;
using UnityEngine.UI;

/// <summary>
/// Db_controller.
/// 
/// Подключение к sqlite база данных 
/// 
/// </summary>
public class db_controller : MonoBehaviour 
{
	// Коннект к бд
	public SqliteConnection con_db;

	// Command
	public SqliteCommand cmd_db;

	// Данные (результат запроса)
	public SqliteDataReader rdr;

	private string path;
	public Text text;

	void Start()
	{
		// Создаем коннект к бд при создании
		connection ();
	}

	void Update()
	{
	}

	/// <summary>
	/// On any error the message and stack trace go to text instead of being thrown. con_db may then
	/// be null or unopened.
	/// </summary>
	public void connection()
	{
		try
		{
			// проверяем платформу
			if (Application.platform != RuntimePlatform.Android) {
				// формируем путь
				path = Application.dataPath + "/new_baza.bytes";
			}
			else {
				// формируем путь
				// проверяем существует или нет файл на телефоне
				path = Application.persistentDataPath + "/new_baza.bytes";

				// On Android the bundled file is inside the APK and cannot be opened by path. It
				// is copied once to persistentDataPath, and later runs reuse that copy.
				if (!File.Exists (path)) 
				{
					WWW loadDB = new WWW ("jar:file://" + Application.dataPath + "!/assets/new_baza.bytes");
					// Waits until the whole file has been read before writing it.
					while (!loadDB.isDone) {}

					File.WriteAllBytes (path, loadDB.bytes);
				}
			}

			// Указываем путь к файлу
			con_db = new SqliteConnection ("URI=file:" + path);


			// Открываем коннект
			con_db.Open ();
		}
		catch (Exception e)
		{
			text.text = e.Message+"                                                                 "+ e.ToString();
		}
	}
}
