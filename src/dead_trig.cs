using UnityEngine;

public class dead_trig : MonoBehaviour {

	/// <summary>
	/// The ball touching this part ends the round, once.
	/// </summary>
	void OnTriggerEnter2D(Collider2D col_enter)
	{
		if (col_enter.name == "ball" && GameObject.Find ("Main Camera").GetComponent<move_ball> ().play) {
			GameObject.Find ("Main Camera").GetComponent<restart> ().restartGame ();
		}
	}
}
