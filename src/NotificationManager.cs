/*
 * A single-slot broadcast: PostNotification runs every handler combined into observerDelegate.
 */
using UnityEngine;

public class NotificationManager {
    public delegate void ObserverDelegate();
    public static NotificationManager instance = null;
    public ObserverDelegate observerDelegate;
    public static NotificationManager GetInstance()
	 {
        if (instance == null)
        {
            instance = new NotificationManager();
        }
        return instance;
	}

    /// <summary>
    /// Removes every subscriber at once, not just one.
    /// </summary>
    public void RemoveObserver()
    {
        if (observerDelegate != null)
        {
            observerDelegate = null;
        }
    }
    public void PostNotification()
    {
        if (observerDelegate != null)
        {
            observerDelegate();
        }
    }
}
