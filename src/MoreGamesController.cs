/*
 * Drives a more-games panel. Awake picks which of two promo entries to show from GameManager's
 * MoreGamesList. MoreGamesOptionSelection, called by child buttons with their own names, either
 * closes the panel or opens a store link for the chosen game. Each game is looked up by its short
 * name in MoreGamesList, and the link is chosen by store type first, then by platform. Messages
 * such as the no-data notice or coming soon appear in a popup made from GameConfirmationPrefab,
 * held in _confirmationPopup until RemoveConfirmationPopup destroys it.
 */
using UnityEngine;

public class MoreGamesController : MonoBehaviour {

	
	public GameObject GameConfirmationPrefab;
	/// <summary>
	/// Set when a popup is created and cleared by RemoveConfirmationPopup; null means no popup is
	/// tracked.
	/// </summary>
	private GameObject _confirmationPopup = null;
	
	void Awake()
	{
		if(GameManager.STORE_TYPE == GameManager.STORE.Amazon
		   && GameManager.STORE_TYPE == GameManager.STORE.Fortumo)
		{
			return;
		}
		
		// Scans for the entry named df. A state string of "0" shows MoreGames_SS in place of
		// MoreGames_DF, and any other state shows MoreGames_DF. If no df entry exists, both keep
		// their scene state.
		for(int i=0;i<GameManager.Instance.MoreGamesList.Count;i++)
		{
			if(GameManager.Instance.MoreGamesList[i].name == "df")
			{
				if(GameManager.Instance.MoreGamesList[i].state == "0")
				{
					transform.FindChild("MoreGames_DF").gameObject.SetActive(false);
					transform.FindChild("MoreGames_SS").gameObject.SetActive(true);
				}
				else
				{
					transform.FindChild("MoreGames_DF").gameObject.SetActive(true);
					transform.FindChild("MoreGames_SS").gameObject.SetActive(false);
				}
				break;
			}
		}
	}
	
	public void MoreGamesOptionSelection(string objName)
	{
		if(objName == "CloseBtn")
		{
			// How the panel closes depends on its parent. Inside GamePlayContent the game-play
			// controller removes it. Under GTFS the panel destroys itself and reactivates its
			// sibling GamePlayContent. Under GameMenuContent the menu controller removes it. Any
			// other parent closes nothing but still calls AdSdk.activityStart and logs.
			if(transform.parent.name == "GamePlayContent")
			{
				transform.parent.parent.FindChild("GamePlayContent").GetComponent<GamePlayController>().RemoveMoreGameContent();
			}
			else
			{	
				AdSdk.activityStart();
				
				GA.API.Design.NewEvent("More games close selection");
				if(transform.parent.name == "GTFS")
				{
					transform.parent.FindChild("GamePlayContent").gameObject.SetActive(true);
					Destroy(gameObject);					
				}
				else if(transform.parent.name == "GameMenuContent")
				{
					transform.parent.GetComponent<GameMenuScreenCtrl>().RemoveMoreGameContent();
				}
			}
			return;
		}
		// With an empty list no link can be found, so every game button shows the connection
		// message instead; CloseBtn is handled above and still works without data.
		if(GameManager.Instance.MoreGamesList.Count <1)
		{
			//Here we will show a confirmation prompt about data not being available..
			_confirmationPopup = NGUITools.AddChild(gameObject,GameConfirmationPrefab);
			_confirmationPopup.name = "ConfirmationContent";
			_confirmationPopup.GetComponent<NotificationPopupCtrl>().UpdateNotificationPopup("Please check your internet connection","Ok","");
			_confirmationPopup.transform.localPosition = new Vector3(0f,0f,-2f);
			return;
		}
		// Set when the chosen link is the "*" marker, which this code treats as a game not yet
		// available.
		bool _comingSoon = false;
		
		// Button names map to list entry names, such as MoreGames_GTFS to gtfs. An unknown button
		// or a missing entry ends the method with no action and no event.
		if(objName == "MoreGames_GTFS")
		{
			for(int i=0;i<GameManager.Instance.MoreGamesList.Count;i++)
			{
				if(GameManager.Instance.MoreGamesList[i].name == "gtfs")
				{
					// Amazon builds use amz_link whatever the platform. Otherwise Android and then
					// WP8 are checked, and every other platform, iOS included, gets ios_link. The
					// same order repeats for each game below.
					if(GameManager.STORE_TYPE == GameManager.STORE.Amazon)
					{
						Application.OpenURL(GameManager.Instance.MoreGamesList[i].amz_link);
					}
					else if(Application.platform == RuntimePlatform.Android)
					{
						Application.OpenURL(GameManager.Instance.MoreGamesList[i].and_link);
					}
					else if(Application.platform == RuntimePlatform.WP8Player)
					{
						Application.OpenURL(GameManager.Instance.MoreGamesList[i].wp8_link);
					}
					else
					{
						Application.OpenURL(GameManager.Instance.MoreGamesList[i].ios_link);
					}
					GA.API.Design.NewEvent("GTFS selected from More games screen");
					return;
				}
			}
		}
		else if(objName == "MoreGames_GTBF")
		{
			for(int i=0;i<GameManager.Instance.MoreGamesList.Count;i++)
			{
				if(GameManager.Instance.MoreGamesList[i].name == "gtbf")
				{
					if(GameManager.STORE_TYPE == GameManager.STORE.Amazon)
					{
						Application.OpenURL(GameManager.Instance.MoreGamesList[i].amz_link);
					}
					else if(Application.platform == RuntimePlatform.Android)
					{
						Application.OpenURL(GameManager.Instance.MoreGamesList[i].and_link);
					}
					else if(Application.platform == RuntimePlatform.WP8Player)
					{
						Application.OpenURL(GameManager.Instance.MoreGamesList[i].wp8_link);
					}
					else
					{
						Application.OpenURL(GameManager.Instance.MoreGamesList[i].ios_link);
					}
					GA.API.Design.NewEvent("GTBF selected from More games screen");
					return;
				}
			}
		}
		else if(objName == "MoreGames_DF")
		{
			for(int i=0;i<GameManager.Instance.MoreGamesList.Count;i++)
			{
				if(GameManager.Instance.MoreGamesList[i].name == "df")
				{
					if(GameManager.STORE_TYPE == GameManager.STORE.Amazon)
					{
						Application.OpenURL(GameManager.Instance.MoreGamesList[i].amz_link);
					}
					else if(Application.platform == RuntimePlatform.Android)
					{
						Application.OpenURL(GameManager.Instance.MoreGamesList[i].and_link);
					}
					else if(Application.platform == RuntimePlatform.WP8Player)
					{
						Application.OpenURL(GameManager.Instance.MoreGamesList[i].wp8_link);
					}
					else
					{
						Application.OpenURL(GameManager.Instance.MoreGamesList[i].ios_link);
					}
					GA.API.Design.NewEvent("DF selected from More games screen");
					return;
				}
			}
		}
		else if(objName == "MoreGames_SS")
		{
			for(int i=0;i<GameManager.Instance.MoreGamesList.Count;i++)
			{
				if(GameManager.Instance.MoreGamesList[i].name == "ss")
				{
					if(GameManager.STORE_TYPE == GameManager.STORE.Amazon)
					{
						Application.OpenURL(GameManager.Instance.MoreGamesList[i].amz_link);
					}
					else if(Application.platform == RuntimePlatform.Android)
					{
						Application.OpenURL(GameManager.Instance.MoreGamesList[i].and_link);
					}
					else if(Application.platform == RuntimePlatform.WP8Player)
					{
						Application.OpenURL(GameManager.Instance.MoreGamesList[i].wp8_link);
					}
					else
					{
						Application.OpenURL(GameManager.Instance.MoreGamesList[i].ios_link);
					}
					GA.API.Design.NewEvent("SS selected from More games screen");
					return;
				}
			}
		}
		else if(objName == "MoreGames_GTIB")
		{
			for(int i=0;i<GameManager.Instance.MoreGamesList.Count;i++)
			{
				if(GameManager.Instance.MoreGamesList[i].name == "gtib")
				{
					if(GameManager.STORE_TYPE == GameManager.STORE.Amazon)
					{
						// Only this entry checks for "*": a "*" link opens nothing and sets
						// _comingSoon instead.
						if(GameManager.Instance.MoreGamesList[i].amz_link != "*")
						{
							Application.OpenURL(GameManager.Instance.MoreGamesList[i].amz_link);
						}
						else
						{
							_comingSoon = true;
						}
					}
					else if(Application.platform == RuntimePlatform.Android)
					{
						if(GameManager.Instance.MoreGamesList[i].and_link != "*")
						{
							Application.OpenURL(GameManager.Instance.MoreGamesList[i].and_link);
						}
						else
						{
							_comingSoon = true;
						}
					}
					else if(Application.platform == RuntimePlatform.WP8Player)
					{
						if(GameManager.Instance.MoreGamesList[i].wp8_link != "*")
						{
							Application.OpenURL(GameManager.Instance.MoreGamesList[i].wp8_link);
						}
						else
						{
							_comingSoon = true;
						}
					}
					else
					{
							if(GameManager.Instance.MoreGamesList[i].ios_link != "*")
							{
								Application.OpenURL(GameManager.Instance.MoreGamesList[i].ios_link);
							}
							else
							{
								_comingSoon = true;
							}
					}
					// The selection event below is logged whether a link opened or the coming-soon
					// popup appeared.
					if(_comingSoon)
					{
						GA.API.Design.NewEvent("Coming soon popup on GTIB selection");
						_confirmationPopup = NGUITools.AddChild(gameObject,GameConfirmationPrefab);
						_confirmationPopup.name = "ConfirmationContent";
						_confirmationPopup.GetComponent<NotificationPopupCtrl>().UpdateNotificationPopup("Stay tuned, Coming soon!","Ok","");
						_confirmationPopup.transform.localPosition = new Vector3(0f,0f,-2f);
					}
					GA.API.Design.NewEvent("GTIB selected from More games screen");
					return;
				}
			}
		}
	}
	
	/// <summary>
	/// actionName is not used, so any button in the popup just destroys it; with no popup tracked
	/// the call only logs.
	/// </summary>
	public void RemoveConfirmationPopup(string actionName)
	{
		Debug.Log("RemoveConfirmationPopup");
		if(_confirmationPopup == null){
			Debug.Log("RemoveConfirmationPopup: inside return condition");
			return;
		}
		// Destroy takes effect at the end of the frame, and clearing the field at once lets a new
		// popup be created right away.
		Destroy(_confirmationPopup);
		_confirmationPopup = null;
	}
}
