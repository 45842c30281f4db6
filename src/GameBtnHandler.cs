using UnityEngine;

/// <summary>
/// Routes taps on the gameplay screen by the GameObject's name: letter tiles, answer slots, the
/// power-up and share buttons, the game over panel's ContinueBtn and the store's CloseBtn.
/// </summary>
public class GameBtnHandler : MonoBehaviour
{
	void OnClick()
	{
		if(gameObject.name == "CloseBtn")
		{
			// The store's parent is the screen that opened it.
			transform.parent.parent.gameObject.SendMessage("RemoveGameStoreContent");
			return;
		}
		
		GamePlayController gamePlay = NGUITools.FindInParents<GamePlayController>(gameObject);
		if(gameObject.name.StartsWith("OptBlock_"))
		{
			gamePlay.OnOptionBlockSelection(gameObject.name);
		}
		else if(gameObject.name.StartsWith("AnsBlock_"))
		{
			// An empty slot is named "AnsBlock_" alone; a filled one also carries its tile's number.
			if(gameObject.name == "AnsBlock_")
				return;
			
			string ansName = gameObject.name;
			gameObject.name = "AnsBlock_";
			transform.FindChild("AnsChar").GetComponent<UILabel>().text = string.Empty;
			gamePlay.OnAnswerBlockSelection(ansName);
		}
		else if(gameObject.name == "ContinueBtn")
		{
			gamePlay.RemoveGameOverContent();
		}
		else
		{
			gamePlay.OnGamePlayOtpSelection(gameObject.name);
		}
	}
}
