using UnityEngine;

public class anim_down : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		// Scrolls down by scorost each frame unless paused. The restart check also runs only while
		// not paused.
		if (!GameObject.Find ("Main Camera").GetComponent<move_ball> ().pause) {
			this.gameObject.transform.Translate (0, GameObject.Find ("Main Camera").GetComponent<move_ball> ().scorost, 0);

			// проверяем нужно ли перезапустить игру
			if (GameObject.Find ("Main Camera").GetComponent<restart> ().restarting) {
				Destroy (this.gameObject);
			}
		}
	}
}
