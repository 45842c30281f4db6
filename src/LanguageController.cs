/*
 * Cycles the game language through a fixed list of five and stores the chosen index under the
 * SelectedLanguage PlayerPrefs key. It also swaps the sibling PlayBtn's sprites to the matching
 * language suffix. languageList and buttonName are parallel arrays indexed by
 * selectedLanguageIndex, so they must keep the same length and order. Start restores or seeds the
 * saved index, and UpdateSelectedLanguage is driven by the up and down buttons.
 */
using UnityEngine;

public class LanguageController : MonoBehaviour
{
	
	private int selectedLanguageIndex = 0;
	private string[] languageList = {"English","Spanish","French","German","Portuguese"};
	private string[] buttonName = {"en","es","fr","de","pt"};
	
	
	// Use this for initialization
	void Start () 
	{
		if(PlayerPrefs.HasKey("SelectedLanguage"))
		{
			for(int i=0;i<languageList.Length;i++)
			{
				// Matches by name against the saved index, so with unique names this just sets
				// selectedLanguageIndex to the stored value; it assumes that value lies in 0..4.
				if(languageList[i] == languageList[PlayerPrefs.GetInt("SelectedLanguage")])
				{
					selectedLanguageIndex = i;
					transform.FindChild("SelectedLanguage").GetComponent<UILabel>().text = languageList[selectedLanguageIndex].ToUpper();
				}
			}
		}
		else
		{
			// On first run index 0, English, is saved so that later reads find a key.
			PlayerPrefs.SetInt("SelectedLanguage",selectedLanguageIndex);
		}
		
		updatePlayBtn();
	}
	
	//This will updateSelection of play btn in main screen according to language selected
	private void updatePlayBtn()
	{
		UIImageButton playBtn = transform.parent.FindChild("PlayBtn").GetComponent<UIImageButton>();
		playBtn.normalSprite = "PlayBtnUp_"+buttonName[selectedLanguageIndex];
		playBtn.hoverSprite = "PlayBtnUp_"+buttonName[selectedLanguageIndex];
		playBtn.pressedSprite = "PlayBtnDown_"+buttonName[selectedLanguageIndex];
		playBtn.disabledSprite = "PlayBtnUp_"+buttonName[selectedLanguageIndex];
		
		Transform background = transform.parent.FindChild("PlayBtn").FindChild("Background");
		background.GetComponent<UISprite>().spriteName = "PlayBtnUp_"+buttonName[selectedLanguageIndex];
		// The button size follows the atlas sprite's outer rect, so the visible scale and the
		// click collider both fit each language's artwork.
		Vector3 spriteSize = new Vector3(background.GetComponent<UISprite>().GetAtlasSprite().outer.width,background.GetComponent<UISprite>().GetAtlasSprite().outer.height,0f);
		background.localScale = spriteSize;
		transform.parent.FindChild("PlayBtn").GetComponent<BoxCollider>().size = spriteSize;
	}

	//This function will update the selection of the language.
	public void UpdateSelectedLanguage(string btnClicked)
	{
		if(btnClicked == "LanguageUpBtn")
		{
			selectedLanguageIndex++;
			// Example: up from index 4, Portuguese, wraps to 0, English.
			if(selectedLanguageIndex >= languageList.Length)
			{selectedLanguageIndex = 0;}
		}
		else if(btnClicked == "LanguageDownBtn")
		{
			// Steps back, wrapping from the first entry to the last.
			selectedLanguageIndex--;
			
			if(selectedLanguageIndex < 0)
				selectedLanguageIndex = languageList.Length - 1;
		}
		PlayerPrefs.SetInt("SelectedLanguage",selectedLanguageIndex);
		GameManager.Instance.UpdateMyLanguage();
		transform.FindChild("SelectedLanguage").GetComponent<UILabel>().text = languageList[selectedLanguageIndex].ToUpper();
		updatePlayBtn();
		GA.API.Design.NewEvent("User Language" + languageList[selectedLanguageIndex]);
	}
}
