using UnityEngine;

/// <summary>
/// The store panel; its CloseBtn hands the closing to the screen that opened it.
/// </summary>
public class GameStoreScreenCtrl : MonoBehaviour
{
	public void RemoveConfirmationPopup(string actionName)
	{
		Transform popup = transform.FindChild("ConfirmationContent");
		if(popup != null)
		{
			Destroy(popup.gameObject);
		}
	}
}
