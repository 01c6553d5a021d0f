// Stand-in for the AdMob plug-in's component: an ad service, not rebuilt here. It prints the ad that it would show.
using UnityEngine;

public class AdMob : MonoBehaviour
{
	public void showBanner () { System.Console.WriteLine ("ad: banner"); }
	public void showInterstitialBanner () { System.Console.WriteLine ("ad: interstitial"); }
}

// The plug-in's namespace, that the scripts name with "using admob;": a namespace is seen from another
// assembly only through a type in it.
namespace admob
{
	class plugin { }
}
