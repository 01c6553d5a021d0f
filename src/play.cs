using UnityEngine;

// РґР»СЏ СЂРµРєР»Р°РјС‹
using admob;

public class play : MonoBehaviour {

	public refreshHiscore refresh;

	/// <summary>
	/// Shows a score of "0" and sets the points to 0, starts play and clears restarting so anim_down
	/// stops removing obstacles. Then it slides the menu away.
	/// </summary>
	public void gameStart(){
		refresh.refresh ();

		GameObject.Find ("Main Camera").GetComponent<move_ball> ().text.text = "0";
		GameObject.Find ("Main Camera").GetComponent<move_ball> ().ochki = 0;

		GameObject.Find ("Main Camera").GetComponent<move_ball> ().play = true;
		// РѕС‡РёС‰Р°РµРј
		GameObject.Find ("Main Camera").GetComponent<restart> ().restarting = false;
		// РѕС‚РѕРґРІРёРіР°РµРј РјРµРЅСЋ
		GameObject.Find ("Panel").GetComponent<scritMenu>().scrit();
	}
}
