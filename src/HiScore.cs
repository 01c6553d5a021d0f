using UnityEngine;
using UnityEngine.UI;

public class HiScore : MonoBehaviour
{
    public Text NewRecordScore;
    public Text HiscoreText;                               // text HiscoreText
    public Text newScoreText;                              // текст нового рекорда newScore
    public InputField InputName;                           // поле ввода
    public Text textName;
    public db_controller db;

    public bool saveNameBool;                                 // проверка ввода ника true false

    public refreshHiscore refresh;

    /// <summary>
    /// Only a score strictly above the stored maximum is a record. A tie takes the normal save
    /// path.
    /// </summary>
    public void TestHiScore()  //проверка на то будет ли новый рекорд
    {
        int x = 0;                               // принимает рекод
        // int.Parse throws if the score text is not a whole number.
        x = int.Parse(GameObject.Find("Main Camera").GetComponent<move_ball>().text.text);
        newScoreText.text = x.ToString();        //результат 

        if (db.con_db == null) { db.connection(); }  // проверка включено ли соединение
           
            db.cmd_db = new Mono.Data.Sqlite.SqliteCommand("select max(score) from HiScore ;", db.con_db);
            db.rdr = db.cmd_db.ExecuteReader(); 
            db.rdr.Read();

         if (int.Parse(db.rdr[0].ToString()) < x) 
           {
            GameObject.Find("Main Camera").GetComponent<move_ball>().view = "hiscore";
            // Places the name entry panel into view at x 2.8, y 5.
            GameObject.Find("NewHiScore").transform.position = new Vector3(2.8f, 5, GameObject.Find("NewHiScore").transform.position.z);
            NewRecordScore.text = x.ToString();
            // While this is true, Hiscore() saves nothing and CallAdMob holds back the ad.
            // saveName() clears it.
            saveNameBool = true;
        }
        else {                                     // не побил рекорд
            Hiscore(); 
        }

    }


    public void Hiscore() // зашел в меню 
    {
        // Skipped during name entry so the record row is written once, by saveName(), and not also
        // as 'none'.
        if (saveNameBool == false)
        {

            if (db.con_db == null) { db.connection(); }// проверка включено ли соединение

            db.con_db.Close();
            db.con_db.Open();

            int x = 0;                               // принимает рекод
            x = int.Parse(GameObject.Find("Main Camera").GetComponent<move_ball>().text.text);
            newScoreText.text = x.ToString();        //результат 

            // Rounds without a record are stored under the name 'none'.
            db.cmd_db = new Mono.Data.Sqlite.SqliteCommand("INSERT INTO `HiScore`(`ID`,`name`,`score`) VALUES (NULL,'none'," + x + ")", db.con_db);          // команда записи в бд
            db.cmd_db.ExecuteNonQuery();                                     // выполнение указанной команды


            db.cmd_db = new Mono.Data.Sqlite.SqliteCommand("select max(score) from HiScore ;", db.con_db);           //выводит на экран в hiscore максимальное значение столбца score
            db.rdr = db.cmd_db.ExecuteReader();                                                                                            // используется для выполнения запроса SELECT и возврата результатов.
                                                                                                                                                                        //Существуют различные перегруженные версии ExecuteReader, 
                                                                                                                                                                        //которые позволяет возвратить результаты в различных форматах.
            while (db.rdr.Read())
            {
                HiscoreText.text = db.rdr[0].ToString();
            }

            // If several rows share the top score, the last row read sets the name.
            db.cmd_db = new Mono.Data.Sqlite.SqliteCommand("select name from hiScore where score = (select max(score) from HiScore);", db.con_db);
            db.rdr = db.cmd_db.ExecuteReader();

            while (db.rdr.Read())
            {
                textName.text = db.rdr[0].ToString();
            }

            // The highest ID is the row just inserted, so this shows the current round's score.
            db.cmd_db = new Mono.Data.Sqlite.SqliteCommand("select  score from hiScore order by id DESC limit 1;", db.con_db);
            db.rdr = db.cmd_db.ExecuteReader();

            while (db.rdr.Read())
            {
                newScoreText.text = db.rdr[0].ToString();
            }
        }
    }



    public void saveName()
    {
        // An empty name does nothing; the panel stays up and saveNameBool stays true.
        if (InputName.text != string.Empty)
        {
            GameObject.Find("CanvasGameOver1").GetComponent<scritMenu>().scrit();
            // Moves the panel 20 units to the right, out of the view TestHiScore placed it in.
            GameObject.Find("NewHiScore").transform.position = new Vector3(GameObject.Find("NewHiScore").transform.position.x + 20, 5, GameObject.Find("NewHiScore").transform.position.z);

            int x = 0;                               // принимает рекод
            x = int.Parse(GameObject.Find("Main Camera").GetComponent<move_ball>().text.text);

            if (db.con_db == null) { db.connection(); }// проверка включено ли соединение

            db.cmd_db = new Mono.Data.Sqlite.SqliteCommand("INSERT INTO `HiScore`(`ID`,`name`,`score`) VALUES (NULL,@name," + x + ")", db.con_db);          // команда записи в бд
            // The name is passed as a parameter, so quotes in it do not change the SQL.
            db.cmd_db.Parameters.AddWithValue("@name", InputName.text);
            db.cmd_db.ExecuteNonQuery();                                     // выполнение указанной команды


            db.cmd_db = new Mono.Data.Sqlite.SqliteCommand("select max(score) from HiScore ;", db.con_db);           //выводит на экран в hiscore максимальное значение столбца score
            db.rdr = db.cmd_db.ExecuteReader();                                                                                            // используется для выполнения запроса SELECT и возврата результатов.
                                                                                                                                                                        //Существуют различные перегруженные версии ExecuteReader, 
                                                                                                                                                                        //которые позволяет возвратить результаты в различных форматах.
            while (db.rdr.Read())
            {
                HiscoreText.text = db.rdr[0].ToString();
            }

            db.cmd_db = new Mono.Data.Sqlite.SqliteCommand("select name from hiScore where score = (select max(score) from HiScore);", db.con_db);
            db.rdr = db.cmd_db.ExecuteReader();

            while (db.rdr.Read())
            {
                textName.text = db.rdr[0].ToString();
            }

            // Cleared only after the row is saved, which lets Hiscore() and the ad run again.
            saveNameBool = false;
            refresh.refresh();
            InputName.text = string.Empty;
        }
    }

}
