/*
 * When sound is on, playProhodBarier plays the barrier-pass clip once at the VolumeCoin slider
 * value; Ochko_trig calls it when the ball scores.
 */
using UnityEngine;

public class coin : MonoBehaviour {
	public float volume;
	public AudioClip AudioProhodBarier;
	public offSound sound;

	// Use this for initialization
	void Start () {
		
	}
	
	public void playProhodBarier()
	{
		if (sound.sound) {
			this.GetComponent<AudioSource> ().volume = GameObject.Find ("Main Camera").GetComponent<move_ball> ().VolumeCoin.value;
			this.GetComponent<AudioSource> ().PlayOneShot (AudioProhodBarier);
		}
	}
}
