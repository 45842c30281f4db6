/*
 * Fills the game over panel's four labels for a finished level, showing the level counted from 1
 * and a congratulation picked at random, and keeps at most one OK popup over the panel.
 */
using UnityEngine;

public class GameOverController : MonoBehaviour
{
	GameObject _confirmationPopup;
	
	public void UpdateWithLevelInfo(string fullName, int level)
	{
		LocalizedStruct language = GameManager.Instance._myLanguage;
		transform.FindChild("FullNameLabel").GetComponent<UILabel>().text = fullName;
		transform.FindChild("LevelLabel").GetComponent<UILabel>().text = language.LEVEL+" "+(level + 1);
		// RandomRange includes both ends, so Count-1 reaches every entry; e.g. 3 entries give 0 to
		// 2.
		transform.FindChild("CongLabel").GetComponent<UILabel>().text = language.CONG_ARRAY[NGUITools.RandomRange(0, language.CONG_ARRAY.Count-1)];
		transform.FindChild("GuessedItRightLabel").GetComponent<UILabel>().text = language.GUESSED_IT_RIGHT;
	}
	
	public void AddConfirmationPopup(string msg)
	{
		if(_confirmationPopup != null)
			return;
		
		_confirmationPopup = GameManager.Instance.AddPopup(gameObject, msg, GameManager.Instance._myLanguage.OK);
	}
	
	public void RemoveConfirmationPopup(string actionName)
	{
		Destroy(_confirmationPopup);
		_confirmationPopup = null;
	}
}
