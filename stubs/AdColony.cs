// Stand-in for AdColony, the video ad service: a video is available unless the host says none, and
// showing one calls OnVideoStarted and then OnVideoFinished(true).
using System;
using UnityEngine;

public static class AdColony
{
	public static Action OnVideoStarted;
	public static Action<bool> OnVideoFinished;
	public static bool VideosAvailable = true;
	public static int VideosShown;

	public static bool IsVideoAvailable(string zoneId) { return VideosAvailable; }

	public static void ShowVideoAd(string zoneId)
	{
		Debug.Log("AdColony video " + zoneId);
		VideosShown++;
		if(OnVideoStarted != null)
			OnVideoStarted();
		if(OnVideoFinished != null)
			OnVideoFinished(true);
	}

	internal static void Reset() { OnVideoStarted = null; OnVideoFinished = null; VideosAvailable = true; VideosShown = 0; }
}
