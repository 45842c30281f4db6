using UnityEngine;

/// <summary>
/// The menu screen: the reset prompt, and the store and more games panels over the menu. The store
/// opens and closes as on the pack screen.
/// </summary>
public class GameMenuScreenCtrl : GamePackScreenCtrl
{
	public GameObject MoreGamesPrefab;
	GameObject _moreGameContent;
	GameObject _confirmationPopup;
	
	void Start()
	{
		GameObject.FindGameObjectWithTag("BgGameObj").GetComponent<UpdateGameBg>().UpdateBg("menu");
	}
	
	public void AddConfirmationPopup()
	{
		if(_confirmationPopup != null)
			return;
		
		_confirmationPopup = GameManager.Instance.AddPopup(gameObject, GameManager.Instance._myLanguage.RESET_MSG, GameManager.Instance._myLanguage.YES, GameManager.Instance._myLanguage.NO);
	}
	
	public void RemoveConfirmationPopup(string actionName)
	{
		Destroy(_confirmationPopup);
		_confirmationPopup = null;
		
		if(actionName == "YesBtn")
		{
			// Each pack starts again at level 0; a locked pack keeps its negative value and stays
			// locked, and unlocks and hints stay as they are.
			string[] packs = {"main", "batsmen", "bowlers", "captain"};
			foreach(string pack in packs)
			{
				if(PlayerPrefs.GetInt(pack) > 0)
					PlayerPrefs.SetInt(pack, 0);
			}
		}
	}
	
	public void AddMoreGameContent()
	{
		AdSdk.activityStop();
		if(_moreGameContent != null)
		{
			Debug.Log("Something need to check in flow..");
			return;
		}
		
		// The panel keeps its clone name, by which its popups find their way back to it.
		_moreGameContent = NGUITools.AddChild(gameObject, MoreGamesPrefab);
		_moreGameContent.transform.localPosition = new Vector3(0, 0, -1);
		
		for(int i = 0; i < transform.childCount; i++)
		{
			if(transform.GetChild(i).gameObject != _moreGameContent)
				transform.GetChild(i).gameObject.SetActive(false);
		}
	}
	
	public void RemoveMoreGameContent()
	{
		if(_moreGameContent == null)
		{
			Debug.Log("Something need to check in flow..");
			return;
		}
		
		DestroyImmediate(_moreGameContent);
		_moreGameContent = null;
		
		for(int i = 0; i < transform.childCount; i++)
		{
			transform.GetChild(i).gameObject.SetActive(true);
		}
	}
}
