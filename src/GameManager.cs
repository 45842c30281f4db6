/*
 * Keeps one screen at a time under GTFS. Each switch destroys the current screen and clones the
 * menu, pack or gameplay template under GTFS, giving it a fixed name. The back key walks back from
 * gameplay to packs and from packs to the menu, and on the menu it opens the exit prompt. Awake
 * sets Instance, seeds PlayerPrefs on a first run and reads hints, sound and language. Start then
 * opens the menu, starts the more games download and registers the rewarded ad listener; other
 * scripts use Instance for language strings, popups and sharing.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using SimpleJSON;

/// <summary>
/// Sits on the root object GTFS: keeps the player's settings and progress defaults, holds one screen
/// at a time (menu, packs or gameplay) and answers the back key.
/// </summary>
public class GameManager : MonoBehaviour
{
	public enum STORE
	{
		Amazon,
		Fortumo,
		Pixtel,
	}
	
	public static STORE STORE_TYPE = STORE.Fortumo;
	public const int BUILD_NUMBER = 1;
	public static GameManager Instance;
	
	public GameObject GameMenuPrefab;
	public GameObject GamePackPrefab;
	public GameObject GamePlayPrefab;
	public GameObject GameConfirmationPrefab;
	// Where the more games list is read from; empty or unreachable leaves the list empty.
	public string MoreGamesUrl = "";
	
	public List<MoreGames> MoreGamesList = new List<MoreGames>();
	public string selectedCategory = "main";
	public LocalizedStruct _myLanguage;
	public int _hintBalance;
	public bool _isSoundOn = true;
	
	GameObject _currentContent;
	GameObject _confirmationPopup;
	
	void Awake()
	{
		Instance = this;
		
		// First run: hints to start with, 25 open levels in main, and the bought packs locked.
		if(!PlayerPrefs.HasKey("hint_balance"))
		{
			PlayerPrefs.SetInt("hint_balance", 100);
			PlayerPrefs.SetInt("main_unlock_levels", 25);
			string[] paidPacks = {"batsmen", "bowlers", "captain"};
			foreach(string pack in paidPacks)
			{
				// -1 keeps a bought pack locked; the menu's progress reset only touches positive
				// values.
				PlayerPrefs.SetInt(pack, -1);
				PlayerPrefs.SetInt(pack+"_unlock_levels", 25);
			}
		}
		_hintBalance = PlayerPrefs.GetInt("hint_balance");
		// No stored value, or any value other than "off", means sound on.
		_isSoundOn = PlayerPrefs.GetString("sound") != "off";
		UpdateMyLanguage();
	}
	
	void Start()
	{
		AddGameMenuContent();
		StartCoroutine(LoadMoreGamesList());
		HZIncentivizedAd.setDisplayListener(OnIncentivizedAdState);
	}
	
	void Update()
	{
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			handleBackKeyPress();
		}
		// Set on every frame, so a change to _isSoundOn takes effect at the next Update.
		AudioListener.volume = _isSoundOn ? 1f : 0f;
	}
	
	IEnumerator LoadMoreGamesList()
	{
		WWW www = new WWW(MoreGamesUrl);
		yield return www;
		
		if(!string.IsNullOrEmpty(www.error))
		{
			Debug.Log("More games list not loaded: " + www.error);
			yield break;
		}
		var N = JSON.Parse(www.text);
		for(int i = 0; i < N.Count; i++)
		{
			MoreGames game = new MoreGames();
			game.name = N[i]["name"];
			game.state = N[i]["state"];
			game.ios_link = N[i]["ios_link"];
			game.and_link = N[i]["and_link"];
			game.wp8_link = N[i]["wp8_link"];
			game.amz_link = N[i]["amz_link"];
			MoreGamesList.Add(game);
		}
	}
	
	void OnIncentivizedAdState(string adState, string adTag)
	{
		if(adState == "incentivized_result_complete")
		{
			Handheld.StopActivityIndicator();
			// The reward goes to the current screen only if it carries the gameplay screen's fixed
			// name.
			transform.FindChild("GamePlayContent").GetComponent<GamePlayController>().OnAdIncentive();
		}
	}
	
	// The index saved under "SelectedLanguage" follows LanguageController's list.
	public void UpdateMyLanguage()
	{
		LocalizedData data = new LocalizedData();
		LocalizedStruct[] languages = {data.EnglishData, data.SpanishData, data.FrenchData, data.GermanData, data.PortugeeseData};
		// A missing key reads as 0, which gives English; a saved index outside 0 to 4 throws.
		_myLanguage = languages[PlayerPrefs.GetInt("SelectedLanguage")];
	}
	
	public void AddGameMenuContent()
	{
		ReplaceContent(GameMenuPrefab, "GameMenuContent");
	}
	
	public void AddGamePackContent()
	{
		ReplaceContent(GamePackPrefab, "GamePackContent");
	}
	
	public void AddGamePlayContent()
	{
		ReplaceContent(GamePlayPrefab, "GamePlayContent");
	}
	
	/// <summary>
	/// Destroy waits until the end of the frame, so for the rest of this frame the old and the new
	/// screen both sit under GTFS.
	/// </summary>
	void ReplaceContent(GameObject prefab, string contentName)
	{
		if(_currentContent != null)
		{
			Destroy(_currentContent);
		}
		_currentContent = NGUITools.AddChild(gameObject, prefab);
		// Replaces the clone's "(Clone)" name with the fixed name that handleBackKeyPress and
		// OnIncentivizedAdState compare against.
		_currentContent.name = contentName;
	}
	
	public void handleBackKeyPress()
	{
		if(_currentContent.name == "GamePlayContent")
		{
			AddGamePackContent();
		}
		else if(_currentContent.name == "GamePackContent")
		{
			AddGameMenuContent();
		}
		else if(_confirmationPopup == null)
		{
			_confirmationPopup = AddPopup(gameObject, _myLanguage.EXIT_PROMPT, _myLanguage.YES, _myLanguage.NO);
		}
	}
	
	public void RemoveConfirmationPopup(string actionName)
	{
		Destroy(_confirmationPopup);
		_confirmationPopup = null;
		// Any other button only closes the prompt.
		if(actionName == "YesBtn")
		{
			Application.Quit();
		}
	}
	
	// A popup directly under its owner, in front of it, with the message and the buttons that have text.
	public GameObject AddPopup(GameObject owner, string msg, string yesBtnTxt = "", string noBtnTxt = "")
	{
		GameObject popup = NGUITools.AddChild(owner, GameConfirmationPrefab);
		popup.name = "ConfirmationContent";
		popup.GetComponent<NotificationPopupCtrl>().UpdateNotificationPopup(msg, yesBtnTxt, noBtnTxt);
		// A z of -2 sets the popup in front of its owner's children at 0 and -1.
		popup.transform.localPosition = new Vector3(0f, 0f, -2f);
		return popup;
	}
	
	public void FbShare(int level)
	{
		Application.OpenURL("https://www.facebook.com/sharer/sharer.php?t="+WWW.EscapeURL(ShareText(level)));
	}
	
	public void TwitterShare(int level)
	{
		Application.OpenURL("https://twitter.com/intent/tweet?text="+WWW.EscapeURL(ShareText(level)));
	}
	
	public void FbProductShare()
	{
		Application.OpenURL("https://www.facebook.com/sharer/sharer.php?t="+WWW.EscapeURL(_myLanguage.GAME_TITLE));
	}
	
	string ShareText(int level)
	{
		// Levels are shown counted from 1, so level 0 reads as LEVEL 1.
		return _myLanguage.FB_POST+" "+_myLanguage.LEVEL+" "+(level + 1);
	}
}
