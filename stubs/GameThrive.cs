// Stand-in for GameThrive, the push notification service: it keeps the tags and the handler the game
// gives it, and lets the host deliver a notification to that handler.
using System.Collections.Generic;
using UnityEngine;

public static class GameThrive
{
	public delegate void NotificationReceived(string message, Dictionary<string, object> additionalData, bool isActive);

	public static readonly Dictionary<string, string> Tags = new Dictionary<string, string>();
	static NotificationReceived handler;

	public static void Init(string appId, string googleProjectNumber, NotificationReceived notificationDelegate)
	{
		Debug.Log("GameThrive.Init " + appId);
		handler = notificationDelegate;
	}

	public static void SendTag(string key, string value)
	{
		Debug.Log("GameThrive tag " + key + "=" + value);
		Tags[key] = value;
	}

	public static void DeleteTag(string key) { Tags.Remove(key); }

	/// <summary>The host's side: a notification arrives for the game's handler.</summary>
	public static void Deliver(string message, Dictionary<string, object> additionalData, bool isActive)
	{
		if(handler != null)
			handler(message, additionalData, isActive);
	}

	internal static void Reset() { Tags.Clear(); handler = null; }
}
