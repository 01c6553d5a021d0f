/*
 * offSound1 flips the shared sound flag and swaps the sprite to match; Fon, coin and raznieZvuki
 * check this flag before playing.
 */
using UnityEngine;

public class offSound : MonoBehaviour {

	public Sprite newSpriteOff;
	public Sprite newSpriteOn;

	public bool sound = true;

	public void offSound1()
	{
		if(sound)
		{
			sound = false;
			this.gameObject.GetComponent<SpriteRenderer>().sprite = newSpriteOff;
		}
		else
		{
			sound = true;
			this.gameObject.GetComponent<SpriteRenderer> ().sprite = newSpriteOn;
		}
	}
}
