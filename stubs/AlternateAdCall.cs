// Stand-in for the ad service (outside code): it shows no ad and only writes the placement to the log.
using UnityEngine;

public static class AlternateAdCall {

	public static void CallInterstitialAd (string placement) {
		Debug.Log ("ad: " + placement);
	}
}
