using UnityEngine;

public class destroy : MonoBehaviour
{

	/// <summary>
	/// Anything that enters this trigger is removed, looked up by its name.
	/// </summary>
	void OnTriggerEnter2D(Collider2D col_enter)
	{
		Destroy (GameObject.Find(col_enter.name));
	}

}
