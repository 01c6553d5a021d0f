/*
 * onClicksmall saves the current scale and sets 3.2; onClickBig restores the saved scale, so it
 * relies on onClicksmall running first.
 */
using UnityEngine;

public class click : MonoBehaviour 
{
	public Vector3 scale;
	public void onClicksmall()
	{
		scale = this.gameObject.transform.localScale;
		this.gameObject.transform.localScale = new Vector3(3.2f, 3.2f, 3.2f);
	}

	public void onClickBig()
	{
		this.gameObject.transform.localScale = scale;
	}
}
