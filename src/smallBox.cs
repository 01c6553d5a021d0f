using UnityEngine;

public class smallBox : MonoBehaviour {
	float napravlenie = -0.05f;
	// Use this for initialization
	void Start () {
		
	}

	// Update is called once per frame
	void Update () {
		// Slides between x 0 and 5.5. At each end the step becomes ±(0.05 + scorost), so a new
		// speed is only picked up at the ends.
		if (this.gameObject.transform.position.x >= 5.5f)
			napravlenie = -0.05f-GameObject.Find ("Main Camera").GetComponent<move_ball> ().scorost;
		if (this.gameObject.transform.position.x <= 0f)
			napravlenie = 0.05f+GameObject.Find ("Main Camera").GetComponent<move_ball> ().scorost;
		this.gameObject.transform.Translate (napravlenie, 0, 0);
	}
}
