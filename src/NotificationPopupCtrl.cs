/*
 * Fills a message popup and routes its button clicks back to the screen that owns it.
 * UpdateNotificationPopup sets the text and shows one, two or no buttons, depending on whether
 * each label is empty. OnClick finds the owner by the name of the object two levels up and calls
 * that owner's RemoveConfirmationPopup with this object's name.
 */
using UnityEngine;

public class NotificationPopupCtrl : MonoBehaviour {

	
	// Use this for initialization
	void Start () 
	{
	
	}
	
	
	// This function will update the message with custom message..
	public void UpdateNotificationPopup(string msg,string yesBtnTxt="",string noBtnTxt="")
	{
		Debug.Log(yesBtnTxt + noBtnTxt);
		transform.FindChild("MessageTxt").GetComponent<UILabel>().text =  msg;
		// With only a yes label, the no button is hidden and yes moves to x 0, y -45; the no-only
		// case below mirrors this.
		if(yesBtnTxt.Length >0)
		{
			transform.FindChild("YesBtn").gameObject.SetActive(true);
			transform.FindChild("YesBtn/Label").GetComponent<UILabel>().text = yesBtnTxt;
			if(noBtnTxt.Length <1)
			{
				transform.FindChild("NoBtn").gameObject.SetActive(false);
				transform.FindChild("YesBtn").transform.localPosition = new Vector3(0f,-45f,-2f);
			}
		}
		if(noBtnTxt.Length >0)
		{
			transform.FindChild("NoBtn").gameObject.SetActive(true);
			transform.FindChild("NoBtn/Label").GetComponent<UILabel>().text = noBtnTxt;
			if(yesBtnTxt.Length <1)
			{
				transform.FindChild("YesBtn").gameObject.SetActive(false);
				transform.FindChild("NoBtn").transform.localPosition = new Vector3(0f,-45f,-2f);
			}
		}
		// With both labels empty, both buttons hide and the message moves down 25 units from
		// wherever it is. Each such call moves it again, so the offset builds up if one popup is
		// filled twice this way.
		if((yesBtnTxt.Length <=0) && (noBtnTxt.Length <=0))
		{
			transform.FindChild("YesBtn").gameObject.SetActive(false);
			transform.FindChild("NoBtn").gameObject.SetActive(false);
			transform.FindChild("MessageTxt").transform.localPosition = new Vector3(transform.FindChild("MessageTxt").transform.localPosition.x,
			                                                                        transform.FindChild("MessageTxt").transform.localPosition.y -25f,
			                                                                        transform.FindChild("MessageTxt").transform.localPosition.z);
		}
	}
	
	void OnClick()
	{
		Debug.Log("OnClick " + transform.parent.parent.name);
		// The owner is chosen by exact GameObject name, so a screen with any other name gets no
		// callback. GTFS goes to GameManager, and both MoreGamesPrefab(Clone) and MoreGameContent
		// go to MoreGamesController.
		if(transform.parent.parent.name == "GTFS")
		{
			Debug.Log("Here" + transform.parent.parent.name);
			transform.parent.parent.GetComponent<GameManager>().RemoveConfirmationPopup(name);
		}
		else if(transform.parent.parent.name == "GameMenuContent")
		{
			Debug.Log("Here" + transform.parent.parent.name);
			transform.parent.parent.GetComponent<GameMenuScreenCtrl>().RemoveConfirmationPopup(name);
		}
		else if(transform.parent.parent.name == "GamePlayContent")
		{
			Debug.Log("Here" + transform.parent.parent.name);
			transform.parent.parent.GetComponent<GamePlayController>().RemoveConfirmationPopup(name);
		}
		else if(transform.parent.parent.name == "GameStoreContent")
		{
			Debug.Log("Here" + transform.parent.parent.name);
			transform.parent.parent.GetComponent<GameStoreScreenCtrl>().RemoveConfirmationPopup(name);
		}
		else if(transform.parent.parent.name == "MoreGamesPrefab(Clone)")
		{
			Debug.Log("Here" + transform.parent.parent.name);
			transform.parent.parent.GetComponent<MoreGamesController>().RemoveConfirmationPopup(name);
		}
		else if(transform.parent.parent.name == "MoreGameContent")
		{
			Debug.Log("Here" + transform.parent.parent.name);
			transform.parent.parent.GetComponent<MoreGamesController>().RemoveConfirmationPopup(name);
		}
		else if(transform.parent.parent.name == "GameOverPrefab(Clone)")
		{
			Debug.Log("Here" + transform.parent.parent.name);
			transform.parent.parent.GetComponent<GameOverController>().RemoveConfirmationPopup(name);
		}
	}
}
