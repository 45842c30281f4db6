/*
 * Blinks the UITexture by toggling alpha between 0 and 1 every limit frames, 50 by default, so the
 * blink rate follows the frame rate.
 */
using UnityEngine;

public class StarAnimationCtrl : MonoBehaviour 
{
	int counter = 0;
	public int limit = 50;
	
	
	// Update is called once per frame
	void Update()
	 {
		counter++;
		if(counter >=limit)
		{
			counter =0;
			if(GetComponent<UITexture>().alpha == 1f)
			{
				GetComponent<UITexture>().alpha = 0f;
			}
			else
			{
				GetComponent<UITexture>().alpha = 1f;
			}
		}
	}
}
