/*
 * Rewrites the label every frame with move_ball's current level.
 */
using UnityEngine;
using UnityEngine.UI;

public class newLevel : MonoBehaviour 
{
	public Text text;

	void Update()
	{
		text.text = ("Level - " + GameObject.Find ("Main Camera").GetComponent<move_ball>().level.ToString());
	}
}
