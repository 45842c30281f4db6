/*
 * Shows and hides a store panel over the pack selection screen. AddGameStoreContent instantiates
 * GameStorePrefab as a child named GameStoreContent and hides the siblings. RemoveGameStoreContent
 * destroys the panel and reactivates the siblings. _gameStoreContent records whether the panel is
 * open, so calls must alternate add then remove, and a repeated call only logs.
 */
using UnityEngine;

public class GamePackScreenCtrl : MonoBehaviour 
{
	public GameObject GameStorePrefab;
	private GameObject _gameStoreContent = null;
	
	void Start()
	{
		GameObject.FindGameObjectWithTag("BgGameObj").GetComponent<UpdateGameBg>().UpdateBg("game");
		
		if(Application.platform == RuntimePlatform.IPhonePlayer)
		{
			transform.FindChild("BackBtn").gameObject.SetActive(true);
		}
	}
	
	
	public void AddGameStoreContent()
	{
		if(_gameStoreContent != null)
		{
			Debug.Log("Something need to check in flow..");
			return;
		}
		_gameStoreContent = NGUITools.AddChild(gameObject,GameStorePrefab);
		_gameStoreContent.name = "GameStoreContent";
		GA.API.Design.NewEvent("Store opened from pack selection screen");
		
		// All other children are hidden while the store is shown, and RemoveGameStoreContent shows
		// them again, the BackBtn only where Start showed it.
		for(int i=0;i<transform.childCount;i++)
		{
			if(transform.GetChild(i).name == "GameStoreContent")
			continue;
			
			transform.GetChild(i).gameObject.SetActive(false);
		}
	}
	
	public void RemoveGameStoreContent()
	{
		if(_gameStoreContent == null)
		{
			Debug.Log("Something need to check in flow..");
			return;
		}
		// DestroyImmediate removes the panel at once, so the loop below no longer finds it among
		// the children and does not reactivate it.
		DestroyImmediate(_gameStoreContent);
		_gameStoreContent = null;
		for(int i=0;i<transform.childCount;i++)
		{
			if(transform.GetChild(i).name == "BackBtn" && Application.platform != RuntimePlatform.IPhonePlayer)
				continue;
			transform.GetChild(i).gameObject.SetActive(true);
		}
	}
}
