// Stand-in for the ad SDK that runs the game's ad session: it records the session's state and prints it.
using UnityEngine;

public static class AdSdk
{
	public static bool Started;
	public static bool SessionActive;
	public static int LocationQuantity;
	public static bool TimeChestAnimation;

	public static void start()
	{
		Debug.Log("AdSdk.start");
		Started = true;
	}

	public static void activityStart()
	{
		Debug.Log("AdSdk.activityStart");
		SessionActive = true;
	}

	public static void activityStop()
	{
		Debug.Log("AdSdk.activityStop");
		SessionActive = false;
	}

	public static void setLocationQuantity(int quantity) { LocationQuantity = quantity; }

	public static void setTimeChestAnimation(bool animate) { TimeChestAnimation = animate; }

	internal static void Reset() { Started = SessionActive = TimeChestAnimation = false; LocationQuantity = 0; }
}
