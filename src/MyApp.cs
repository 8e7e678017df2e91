/*
 * Process-wide holder for login and session values, guide progress and battle speed, created on
 * first use.
 */
using UnityEngine;
public class MyApp
{

	public static MyApp myApp= null;
    public string userName;
    public string pwd;
    public long mid;
    public string token;
    public string appKey;
    public string loginTime;
    public string sid;
    public int currGuideId;
    public int tempGuideId;
    public bool logined = false;  
    public const float TIME_SCALE_DEFAULT = 1f;
    public const float DEFAULT_BATTLE_SPEED = 1.5f;
    public float current_timeScale = 1.5f;
    
	public static MyApp GetInstance()
	{
		if(myApp == null)
		{
			myApp = new MyApp();
		}
		return myApp;
	}
    
    public void SetTimeScale(float timeScale)
    {
        // Sets Unity's global time scale only; current_timeScale is not updated.
        Time.timeScale = timeScale;
    }
}
