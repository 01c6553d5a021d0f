using UnityEngine;
using UnityEngine.UI;

public class move_ball : MonoBehaviour {

	public Slider VolumeFon;
	public Slider VolumeCoin;
	public Text text;
	public string view;
	public bool pause;
	public bool play;
	public float scorost;
	public int level;
	public int ochki;
	public GameObject ball;
	public GameObject[] bariers;

	// последнее поставленное препятствие
	GameObject barierCopy;

	/// <summary>
	/// While playing and not paused: the level and speed follow the points, the ball follows a touch,
	/// and a new obstacle is placed at y 11 when the last one has come 4 below it.
	/// </summary>
	void Update () {
		if (play && !pause) {
			level = 1 + ochki / 100;
			scorost = -(0.01f + 0.002f * level);

			if (Input.GetMouseButton (0)) {
				ball.transform.position = new Vector3 (Camera.main.ScreenToWorldPoint (Input.mousePosition).x, ball.transform.position.y, ball.transform.position.z);
			}

			if (!barierCopy || barierCopy.transform.position.y <= 7) {
				barierCopy = Instantiate (bariers [Random.Range (0, bariers.Length)]);
				barierCopy.transform.position = new Vector3 (barierCopy.transform.position.x, 11, barierCopy.transform.position.z);
			}
		}
		if (!play) {
			scorost = 0;
		}
	}

	void OnApplicationPause (bool pauseStatus) {
		pause = pauseStatus;
	}
}
