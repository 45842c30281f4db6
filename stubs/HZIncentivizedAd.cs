// Stand-in for the rewarded (incentivized) ad service: an ad is available unless the host says none,
// and show() reports the ad's completion to the listener the game registered.
using UnityEngine;

public static class HZIncentivizedAd
{
	public delegate void AdDisplayListener(string adState, string adTag);

	public static bool Available = true;
	public static int Shown;
	static AdDisplayListener listener;

	public static void setDisplayListener(AdDisplayListener displayListener) { listener = displayListener; }

	public static bool isAvailable() { return Available; }

	public static void show()
	{
		Debug.Log("HZIncentivizedAd.show");
		Shown++;
		if(listener != null)
			listener("incentivized_result_complete", "");
	}

	internal static void Reset() { Available = true; Shown = 0; listener = null; }
}
