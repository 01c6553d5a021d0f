using UnityEngine;

public class restart : MonoBehaviour {

	public bool restarting;
	Vector3 panel;

	void Start () {
		// где стоит меню
		panel = GameObject.Find ("Panel").transform.position;
	}

	/// <summary>
	/// Ends the round: obstacles go, the death sound plays, the score is checked, the ad counts the
	/// round, and the menu comes back.
	/// </summary>
	public void restartGame () {
		restarting = true;
		GameObject.Find ("Main Camera").GetComponent<move_ball> ().play = false;
		GameObject.Find ("sound").GetComponent<raznieZvuki> ().playDead ();
		GameObject.Find ("NewHiScore").GetComponent<HiScore> ().TestHiScore ();
		GameObject.Find ("Main Camera").GetComponent<CallAdMob> ().baner = true;
		GameObject.Find ("Panel").transform.position = panel;
	}
}
