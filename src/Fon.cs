/*
 * When the sound toggle is on, play starts the AudioFon clip looping on this object's AudioSource
 * at the VolumeFon slider value from move_ball.
 */
using UnityEngine;

public class Fon : MonoBehaviour
{
	public offSound sound;
	public AudioClip AudioFon;

	public void play()
	{
		if (sound.sound) {
			this.GetComponent<AudioSource> ().volume = GameObject.Find ("Main Camera").GetComponent<move_ball> ().VolumeFon.value;
			// The object named "sound" gets the same slider volume.
			GameObject.Find ("sound").GetComponent<AudioSource> ().volume = GameObject.Find ("Main Camera").GetComponent<move_ball> ().VolumeFon.value;
			this.GetComponent<AudioSource> ().clip = AudioFon;
			this.GetComponent<AudioSource> ().Play ();
			this.GetComponent<AudioSource> ().loop = true;
		}
	}
}
