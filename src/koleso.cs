/*
 * Spins the object about z each frame by 1 degree plus move_ball.scorost.
 */
using UnityEngine;

public class koleso : MonoBehaviour {
	float shag= 1f;
	void Start()
	{

	}

	void Update()
	{
		if (this.gameObject) 
		{
			this.gameObject.transform.Rotate (0, 0, shag + GameObject.Find ("Main Camera").GetComponent<move_ball>().scorost);
		}
	}
}
