/*
 * Clicking the mask destroys its GameObject unless disableOnClick(false) has been called.
 */
using UnityEngine;
using GameConst;

public class MaskPanel : MonoBehaviour
{
	private bool disableClick = true;

	public void disableOnClick(bool flag){
		disableClick = flag;
	}
	
	void OnClick()
	{
		if (disableClick)
		{
			Destroy(gameObject);
		}
	}
}
