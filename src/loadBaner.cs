using UnityEngine;
using admob;

public class loadBaner : MonoBehaviour {

	/// <summary>
	/// Загружает межстраничную рекламу
	/// </summary>
	void Start()
	{
		// Shows the interstitial each time this object starts.
		this.GetComponent<AdMob>().showInterstitialBanner();
	}
}
