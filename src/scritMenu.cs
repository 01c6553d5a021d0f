/*
 * Translates the object along its local x by its own x plus 10, so each call moves it further.
 */
using UnityEngine;

public class scritMenu : MonoBehaviour {

	public void scrit(){
		this.gameObject.transform.Translate (this.gameObject.transform.position.x+10,0,0);
	}
}
