using UnityEngine;

public class UpdateGameBg : MonoBehaviour
{
	// Shows the background picture Resources/bg/<screenName>.
	public void UpdateBg(string screenName)
	{
		GetComponent<UITexture>().mainTexture = (Texture)Resources.Load("bg/"+screenName, typeof(Texture));
	}
}
