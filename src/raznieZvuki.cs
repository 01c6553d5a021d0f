/*
 * Plays the death clip once, only while the sound toggle is on.
 */
using UnityEngine;

public class raznieZvuki : MonoBehaviour 
{

	public AudioClip AudioDead;
	public offSound sound;

	public void playDead()
	{
		if (sound.sound) {
			this.GetComponent<AudioSource> ().PlayOneShot (AudioDead);
		}
	}
}
