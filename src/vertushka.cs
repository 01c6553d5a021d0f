/*
 * Moves the object back and forth on x between 0.35 and 5.2 each frame, spinning vert by 5
 * degrees.
 */
using UnityEngine;

public class vertushka : MonoBehaviour {

	public GameObject vert;
	float shag = 0.03f;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		this.gameObject.transform.Translate (shag, 0, 0);
		if (vert) {
			vert.transform.Rotate (0, 0, 5);
		}

		// The step is 0.03 reduced by move_ball.scorost: scorost 0.01 gives -0.02 here and 0.02 at
		// the lower edge.
		if (this.gameObject.transform.position.x >= 5.2f) {
			shag = -0.03f +GameObject.Find ("Main Camera").GetComponent<move_ball> ().scorost; 
		}

		if (this.gameObject.transform.position.x <= 0.35f) {
			shag = 0.03f -GameObject.Find ("Main Camera").GetComponent<move_ball> ().scorost; 
		}
	}
}
