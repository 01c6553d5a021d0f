/*
 * scrit records the "nastr" view on move_ball and swaps this object for the settings panel;
 * GlavMenuOn shows the main menu again.
 */
using UnityEngine;

public class nastr : MonoBehaviour {

	public GameObject glavMenu;
	public GameObject nastroyki;

	public void scrit(){
		GameObject.Find ("Main Camera").GetComponent<move_ball> ().view = "nastr";
		this.gameObject.SetActive(false);
		nastroyki.SetActive(true);
	}
	public void GlavMenuOn()
	{
		glavMenu.SetActive (true);
		nastroyki.SetActive (false);
	}
}
