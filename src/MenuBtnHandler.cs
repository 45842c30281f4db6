/*
 * One click handler is shared by several menu buttons and branches on the GameObject's own name,
 * so renaming a button in the scene changes or drops its action. Language buttons forward to
 * LanguageController on the parent, and play buttons open the pack screen through GameManager.
 * Reset, store and more-games buttons call GameMenuScreenCtrl two levels up. The music button
 * toggles GameManager's _isSoundOn and saves it as the "sound" string preference.
 */
using UnityEngine;

public class MenuBtnHandler : MonoBehaviour 
{
	void Start () 
	{
			
		// Only the music button adjusts at start: when sound is off, its four button states and
		// its background show the mute sprite.
		if(gameObject.name == "MusicBtn")
		{
			if(!GameManager.Instance._isSoundOn)
			{
				GetComponent<UIImageButton>().normalSprite = "mute";
				GetComponent<UIImageButton>().hoverSprite = "mute";
				GetComponent<UIImageButton>().pressedSprite = "mute";
				GetComponent<UIImageButton>().disabledSprite = "mute";
				transform.FindChild("Background").GetComponent<UISprite>().spriteName = "mute";
			}
		}
	}
	
	void OnClick()
	{
		if((gameObject.name == "LanguageUpBtn" ) || (gameObject.name == "LanguageDownBtn"))
		{
			transform.parent.GetComponent<LanguageController>().UpdateSelectedLanguage(gameObject.name);
			return;
		}
		else if(gameObject.name.Contains("PlayBtn"))
		{
			GA.API.Design.NewEvent("Play Button selected");
			GameManager.Instance.AddGamePackContent();
			return;
		}
		
		if(gameObject.name == "GameResetBtn")
		{
			Debug.Log("Here we will show a confirmation prompt..");
			transform.parent.parent.GetComponent<GameMenuScreenCtrl>().AddConfirmationPopup();
			GA.API.Design.NewEvent("Reset Button Selected");
		}
		else if(gameObject.name == "MusicBtn")
		{
			// The current state is read from the background sprite name, not from _isSoundOn, so
			// the two must stay in step as Start and this branch keep them.
			if(transform.FindChild("Background").GetComponent<UISprite>().spriteName == "music")
			{
				GameManager.Instance._isSoundOn = false;
				GetComponent<UIImageButton>().normalSprite = "mute";
				GetComponent<UIImageButton>().hoverSprite = "mute";
				GetComponent<UIImageButton>().pressedSprite = "mute";
				GetComponent<UIImageButton>().disabledSprite = "mute";
				transform.FindChild("Background").GetComponent<UISprite>().spriteName = "mute";
				
				PlayerPrefs.SetString("sound","off");
				GA.API.Design.NewEvent("Game Mute");
			}
			else
			{
				GameManager.Instance._isSoundOn = true;
				GetComponent<UIImageButton>().normalSprite = "music";
				GetComponent<UIImageButton>().hoverSprite = "music";
				GetComponent<UIImageButton>().pressedSprite = "music";
				GetComponent<UIImageButton>().disabledSprite = "music";
				transform.FindChild("Background").GetComponent<UISprite>().spriteName = "music";
				
				PlayerPrefs.SetString("sound","on");
				GA.API.Design.NewEvent("Game Unmute");
			}
		}
		else if(gameObject.name == "RateUsBtn")
		{
			HandleOnUserAttemptToRate();
		}
		else if(gameObject.name == "StoreBtn")
		{
			Debug.Log("StoreBtn clicked!");
			transform.parent.parent.GetComponent<GameMenuScreenCtrl>().AddGameStoreContent();
			GA.API.Design.NewEvent("Showing Store Panel");
		}
		else if(gameObject.name == "MoreGamesBtn")
		{
			transform.parent.parent.GetComponent<GameMenuScreenCtrl>().AddMoreGameContent();
			GA.API.Design.NewEvent("More Games Panel show");
		}
	}
	
	void HandleOnUserAttemptToRate ()
	{
		GA.API.Design.NewEvent("Player Rated Game Via Main Screen");

		// Raises the main unlock level to 30 only when it is 25 or less; an absent key reads as 0
		// and is raised too. The rated flag is set on every call.
		if(PlayerPrefs.GetInt("main_unlock_levels") <=25)
		{
			PlayerPrefs.SetInt("main_unlock_levels",30);
			GA.API.Design.NewEvent("UNLOCK_LEVEL_BY_RATE",PlayerPrefs.GetInt("main_unlock_levels"));
		}
		PlayerPrefs.SetInt("is_game_rated",1);
	}
}
