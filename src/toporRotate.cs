using UnityEngine;

public class toporRotate : MonoBehaviour {
	float shag=-0.5f;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		this.gameObject.transform.Rotate (0,0,shag);
		// rotation.z is the quaternion's z component, not degrees. A value of ±0.5 means about ±60
		// degrees of swing.
		if (this.gameObject.transform.rotation.z <= -0.5f) {
			shag = 0.5f+GameObject.Find ("Main Camera").GetComponent<move_ball>().scorost;
		}
		if (this.gameObject.transform.rotation.z >= 0.5f) {
			shag = -0.5f-GameObject.Find ("Main Camera").GetComponent<move_ball>().scorost;
		}
	}
}
