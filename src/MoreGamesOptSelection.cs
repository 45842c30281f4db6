using UnityEngine;

/// <summary>
/// Forwards a click to the parent MoreGamesController, passing this object's name as the option.
/// </summary>
public class MoreGamesOptSelection : MonoBehaviour {

	void OnClick()
	{
		transform.parent.GetComponent<MoreGamesController>().MoreGamesOptionSelection(name);
	}
}
