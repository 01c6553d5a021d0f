using UnityEngine;

public class Ochko_trig : MonoBehaviour {

	public int Ochko;

	void Start () {
		
	}
	
	/// <summary>
	/// Only an object named "ball" scores. It plays the pass sound, adds 10 points and shows the
	/// new total.
	/// </summary>
	void OnTriggerEnter2D(Collider2D col_enter)
	{
		// При событии столкновения с объектом сработает этот блок
		// Если название объекта соприкосновения "ball"
		if (col_enter.name == "ball") {

			GameObject.Find ("coinSound").GetComponent<coin> ().playProhodBarier ();

			GameObject.Find ("Main Camera").GetComponent<move_ball>().ochki = GameObject.Find ("Main Camera").GetComponent<move_ball>().ochki + 10;
			GameObject.Find ("Main Camera").GetComponent<move_ball>().text.text =GameObject.Find ("Main Camera").GetComponent<move_ball>().ochki.ToString();

			// уничтожаем скрипт(коллайдер) монеты (чтоб при задевании треугольника
			// не снимались очки
			this.gameObject.GetComponent<BoxCollider2D> ().enabled = false;
			Destroy (this.gameObject);
		} 

	}
}
