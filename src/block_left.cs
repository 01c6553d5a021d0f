/*
 * Makes a block pulse in width. Each frame its x scale changes by speed1, which reverses at 2.2
 * and 0. Its position shifts by the same amount, so it grows from one side.
 */
using UnityEngine;

public class block_left : MonoBehaviour {
	float speed1;

	// Use this for initialization
	void Start () 
	{
	}

	// Update is called once per frame
	void Update () 
	{
		// speed1 is assigned only at these bounds and keeps its default of 0 until one is reached.
		if (this.gameObject.transform.localScale.x >= 2.2)
			speed1 = -0.005f + GameObject.Find ("Main Camera").GetComponent<move_ball>().scorost/2;
		if (this.gameObject.transform.localScale.x <= 0)
			speed1 = 0.005f - GameObject.Find ("Main Camera").GetComponent<move_ball>().scorost/2;
		this.gameObject.transform.localScale = new Vector3 (this.gameObject.transform.localScale.x + speed1, this.gameObject.transform.localScale.y, this.gameObject.transform.localScale.z);
		// An object named anim_block_right shifts opposite to its growth, mirroring the left
		// block.
		if (this.gameObject.transform.name == "anim_block_right") {
			this.gameObject.transform.position = new Vector3 (this.gameObject.transform.position.x - speed1, this.gameObject.transform.position.y, this.gameObject.transform.position.z);
		} else {
			this.gameObject.transform.position = new Vector3 (this.gameObject.transform.position.x + speed1, this.gameObject.transform.position.y, this.gameObject.transform.position.z);
		}
	}
}
