using UnityEngine;

/// <summary>
/// Handles clicks on the pack buttons by their object names. The main pack always starts play with
/// category main. Each other pack starts play with its own category, or opens the store over the
/// pack screen when its PlayerPrefs value is negative. BackBtn returns to the menu.
/// </summary>
public class PackSelectionHandler : MonoBehaviour
{	
	private void OnClickAction()
	{
		GameManager.Instance.AddGamePlayContent();
	}
	
	void OnClick()
	{
		Debug.Log(gameObject.name);
		if(gameObject.name == "MainPack")
		{
			GA.API.Design.NewEvent("Main Pack Selected");
			GameManager.Instance.selectedCategory = "main";
			// Play starts 0.1 s later through Invoke, which calls OnClickAction by its name, so
			// that method must keep its name.
			Invoke("OnClickAction",0.1f);
		}
		else if(gameObject.name == "GoalKeeperPack")//Batsmen
		{
			GA.API.Design.NewEvent("Batsmen Pack Selected");
			// An absent key reads as 0, which counts as unlocked; only a negative value sends the
			// player to the store.
			if(PlayerPrefs.GetInt("batsmen")<0)
			{
				transform.parent.GetComponent<GamePackScreenCtrl>().AddGameStoreContent();
			}
			else
			{
				GameManager.Instance.selectedCategory = "batsmen";
				Invoke("OnClickAction",0.1f);
			}
		}
		else if(gameObject.name == "MidFielderPack")//Bowler
		{
			GA.API.Design.NewEvent("Bowler Pack Selected");
			if(PlayerPrefs.GetInt("bowlers")<0)
			{
				transform.parent.GetComponent<GamePackScreenCtrl>().AddGameStoreContent();
			}
			else
			{
				GameManager.Instance.selectedCategory = "bowlers";
				Invoke("OnClickAction",0.1f);
			}
		}
		else if(gameObject.name == "StrikerPack")//captain
		{
			GA.API.Design.NewEvent("Captain Pack Selected");
			if(PlayerPrefs.GetInt("captain")<0)
			{
				transform.parent.GetComponent<GamePackScreenCtrl>().AddGameStoreContent();
			}
			else
			{
				GameManager.Instance.selectedCategory = "captain";
				Invoke("OnClickAction",0.1f);
			}
		}
		else if(gameObject.name == "BackBtn")
		{
			GameManager.Instance.AddGameMenuContent();
		}
	}
	
}
