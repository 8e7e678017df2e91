/*
 * On start it makes view 3 current, skips any stored active guide, shows the guide that
 * currGuideId then names, and goes Home when that guide finishes or cannot be shown.
 */
using UnityEngine;
using Message;

public class OnlyShowGuideController : MonoBehaviour
{
			
	// Use this for initialization
	void Start ()
	{
		GuideController.GetInstance ().curViewId = 3;
		GuideController.GetInstance ().setNextGuideAndHidden ();
		GuideController.GetInstance ().showGuide (MyApp.GetInstance ().currGuideId, GoToHome);
	}
	
	public void GoToHome ()
	{
		NetDataRequestTip.showLoading ();
		SceneSwitch.GetInstance ().toHome ();
		
	}      
}
