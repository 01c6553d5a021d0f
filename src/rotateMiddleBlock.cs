using UnityEngine;

public class rotateMiddleBlock : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Turns scorost*50 degrees per frame, so a zero scorost leaves it still.
		this.gameObject.transform.Rotate (0,0,GameObject.Find ("Main Camera").GetComponent<move_ball>().scorost*50);
	}
}
