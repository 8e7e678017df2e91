using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Repeating timers on the frame clock. The manager is a component on PublicGameObject's object
/// (or on an object of its own when that is missing), so it ticks in its own Update and its timers
/// end with that object.
/// </summary>
public class TimeManager : MonoBehaviour
{
    public delegate void TimeEventHandler();

    private static TimeManager instance = null;

    public static TimeManager GetInstance()
    {
        if (instance == null)
        {
            GameObject host = PublicGameObject.publicGameObj;
            if (host == null)
            {
                host = new GameObject("TimeManager");
                DontDestroyOnLoad(host);
            }
            instance = host.AddComponent<TimeManager>();
        }
        return instance;
    }

    private class TimeEvent
    {
        public TimeEventHandler callback;
        public float interval;
        public float left;
        public int times;
    }

    private List<TimeEvent> events = new List<TimeEvent>();

    /// <summary>
    /// Calls callback every interval seconds, the first time after delay + interval seconds.
    /// times is the number of calls; a negative value repeats for ever (PublicGameObject passes
    /// (reduceTime, 1, 0, -1): once a second from one second on). A callback whose component has
    /// been destroyed is dropped.
    /// </summary>
    public void AddEvent(TimeEventHandler callback, int interval, int delay, int times)
    {
        if (callback == null)
        {
            return;
        }
        TimeEvent ev = new TimeEvent();
        ev.callback = callback;
        ev.interval = interval > 0 ? interval : 1;
        ev.left = (delay > 0 ? delay : 0) + ev.interval;
        ev.times = times == 0 ? 1 : times;
        events.Add(ev);
    }

    private void Update()
    {
        if (events.Count == 0)
        {
            return;
        }
        float dt = Time.deltaTime;
        List<TimeEvent> current = new List<TimeEvent>(events);
        for (int i = 0; i < current.Count; i++)
        {
            TimeEvent ev = current[i];
            ev.left -= dt;
            // A long frame makes up the calls it covered; the margin absorbs float steps.
            while (ev.left <= 0.0001f && ev.times != 0)
            {
                UnityEngine.Object owner = ev.callback.Target as UnityEngine.Object;
                if (ev.callback.Target is UnityEngine.Object && owner == null)
                {
                    ev.times = 0;
                    break;
                }
                ev.left += ev.interval;
                if (ev.times > 0)
                {
                    ev.times--;
                }
                try
                {
                    ev.callback();
                }
                catch (System.Exception e)
                {
                    GLogger.LogError("TimeManager: " + e);
                }
            }
            if (ev.times == 0)
            {
                events.Remove(ev);
            }
        }
    }

    private void OnDestroy()
    {
        if (ReferenceEquals(instance, this))
        {
            instance = null;
        }
    }
}
