// Stand-in for GameAnalytics, the analytics service: design events are printed and recorded, not sent.
using System.Collections.Generic;
using UnityEngine;

public static class GA
{
	public static class API
	{
		public static class Design
		{
			public static readonly List<string> Events = new List<string>();

			public static void NewEvent(string eventName)
			{
				Debug.Log("GA event " + eventName);
				Events.Add(eventName);
			}

			public static void NewEvent(string eventName, float eventValue)
			{
				Debug.Log("GA event " + eventName + " " + eventValue);
				Events.Add(eventName + ":" + eventValue);
			}
		}
	}
}
