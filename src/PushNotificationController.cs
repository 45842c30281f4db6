using UnityEngine;
using System.Collections.Generic;

public class PushNotificationController : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
		GameThrive.Init("YOUR_GAMETHRIVE_APP_ID", "YOUR_GOOGLE_PROJECT_NUMBER", HandleNotification);
		
		// Tags are deleted before being sent again so only the current values remain.
		GameThrive.DeleteTag("store_type");
		GameThrive.DeleteTag("build_number");
		GameThrive.SendTag("store_type", "9Games");
		GameThrive.SendTag("build_number",GameManager.BUILD_NUMBER.ToString());
	}
	
	private static void HandleNotification(string message, Dictionary<string, object> additionalData, bool isActive) 
	{
		// A push with no additional data reaches here with null.
		if(additionalData == null)
			additionalData = new Dictionary<string, object>();
		foreach (var key in additionalData.Keys)
    	{
        	Debug.Log(key);
    	}
   		Debug.Log("Push notification received");
		GA.API.Design.NewEvent("PUSH_NOTIFY");
		// Only a payload with a numeric "build_number" and a "link" tells of an update.
		int targetBuild;
		if(!additionalData.ContainsKey("link") || !additionalData.ContainsKey("build_number") || !int.TryParse(additionalData["build_number"].ToString(), out targetBuild))
			return;
		Debug.Log("PNS build no: " + additionalData["build_number"].ToString());
		Debug.Log("PNS link: " + additionalData["link"].ToString());
		
		// Only a newer build is recorded, so PlayerPrefs keeps the update link and target build
		// for later use.
		if(targetBuild > GameManager.BUILD_NUMBER)
		{
			Debug.Log("Inside PNS if condition");
			PlayerPrefs.SetString("update_link",additionalData["link"].ToString());
			PlayerPrefs.SetInt("target_build",targetBuild);
		}
	}
}
