/*
 * Slides a barrier's right and left parts sideways together each frame, reversing at edges checked
 * only on right's x.
 */
using UnityEngine;

public class barier_anim : MonoBehaviour {
	public GameObject right;
	public GameObject left;
	float speed1 = 0.01f;

	// Update is called once per frame
	void Update () 
	{
		if (right) {
				// Bounces between x 4.22 and 8.73. A positive move_ball.scorost shortens the step
				// both ways: scorost 0.002 gives -0.008 and 0.008.
				if (right.transform.position.x >= 8.73f)
					speed1 = -0.01f + GameObject.Find ("Main Camera").GetComponent<move_ball> ().scorost;
				if (right.transform.position.x <= 4.22f)
					speed1 = 0.01f - GameObject.Find ("Main Camera").GetComponent<move_ball> ().scorost;
				right.transform.position = new Vector3 (right.transform.position.x + speed1, right.transform.position.y, right.transform.position.z);
				if (left) {
					left.transform.position = new Vector3 (left.transform.position.x + speed1, left.transform.position.y, left.transform.position.z);
				}
		}
	}
}
