using UnityEngine;

public class destroy : MonoBehaviour
{

	/// <summary>
	/// Anything that enters this trigger is removed.
	/// </summary>
	void OnTriggerEnter2D(Collider2D col_enter)
	{
		Destroy (col_enter.gameObject);
	}

}
