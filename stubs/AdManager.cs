// Stand-in for the game's holder of interstitial ads, which are served by the ad SDK and can't
// be had here: it only logs that an interstitial was asked for.
using UnityEngine;

public class AdManager : MonoBehaviour
{
	public void showInterstitial() => Debug.Log("AdManager: an interstitial was asked for");
}
