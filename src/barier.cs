/*
 * At start, moves the right and left parts of a barrier by the same random x offset between 1.25
 * and 5.35. The gap between them keeps its width while its position varies.
 */
using UnityEngine;

public class barier : MonoBehaviour {
	
	public GameObject right;
	public GameObject	left;
	public GameObject ochko;
	float rand;
	public int prokhod = 20;

	float procent;

	// Use this for initialization
	void Start () {
		rand = Random.Range (1.25f, 5.35f);
		right.transform.position = new Vector3 (right.transform.position.x + rand, right.transform.position.y, right.transform.position.z);
		left.transform.position = new Vector3 (left.transform.position.x + rand, left.transform.position.y, left.transform.position.z);
	}


	// Update is called once per frame
	void Update () {
		
	}
}
