using System.Collections.Generic;

/// <summary>
/// 事件派发: replies, pushes and game events are queued from any thread and handed to their
/// callbacks on the main thread by OnTick (EventDispatcherObj.Update, once per frame).
/// </summary>
public class EventDispatcher
{
	public delegate void EventCallback (EventBase e);

	private static EventDispatcher instance = null;

	public static EventDispatcher GetInstance ()
	{
		if (instance == null) {
			instance = new EventDispatcher ();
		}
		return instance;
	}

	private readonly object sync = new object ();
	/// <summary>
	/// Queued events; a null callback means "every listener of eventName".
	/// </summary>
	private readonly Queue<KeyValuePair<EventBase, EventCallback>> queue = new Queue<KeyValuePair<EventBase, EventCallback>> ();
	private readonly Dictionary<string, List<EventCallback>> listeners = new Dictionary<string, List<EventCallback>> ();
	/// <summary>
	/// Standing routes keep their listeners when ClearEventListeners runs (back to login).
	/// </summary>
	private readonly HashSet<string> constRoutes = new HashSet<string> ();

	public void RegistConstRoute (string route)
	{
		lock (sync) {
			constRoutes.Add (route);
		}
	}

	/// <summary>
	/// The same callback (same method on the same object) is added once per route; a component's
	/// callback is dropped once the component is destroyed.
	/// </summary>
	public void RegistEventListener (string route, EventCallback callback)
	{
		if (callback == null) {
			return;
		}
		lock (sync) {
			List<EventCallback> list;
			if (!listeners.TryGetValue (route, out list)) {
				list = new List<EventCallback> ();
				listeners [route] = list;
			}
			if (!list.Contains (callback)) {
				list.Add (callback);
			}
		}
	}

	/// <summary>
	/// Drops the listeners of every route not registered with RegistConstRoute (the pushes of
	/// a finished session).
	/// </summary>
	public void ClearEventListeners ()
	{
		lock (sync) {
			List<string> routes = new List<string> (listeners.Keys);
			foreach (string route in routes) {
				if (!constRoutes.Contains (route)) {
					listeners.Remove (route);
				}
			}
		}
	}

	/// <summary>
	/// Queues e for the listeners of e.eventName (any thread).
	/// </summary>
	public void DispatchEvent (EventBase e)
	{
		DispatchEvent (e, null);
	}

	/// <summary>
	/// Queues e for this one callback (any thread); a null callback means the route's listeners.
	/// </summary>
	public void DispatchEvent (EventBase e, EventCallback callback)
	{
		lock (sync) {
			queue.Enqueue (new KeyValuePair<EventBase, EventCallback> (e, callback));
		}
	}

	/// <summary>
	/// Runs the events queued before this call; events queued by their callbacks wait for the
	/// next tick. A callback that throws is logged and the others still run.
	/// </summary>
	public void OnTick ()
	{
		List<KeyValuePair<EventBase, EventCallback>> events;
		lock (sync) {
			if (queue.Count == 0) {
				return;
			}
			events = new List<KeyValuePair<EventBase, EventCallback>> (queue);
			queue.Clear ();
		}
		for (int i = 0; i < events.Count; i++) {
			EventBase e = events [i].Key;
			if (events [i].Value != null) {
				Call (events [i].Value, e);
				continue;
			}
			List<EventCallback> targets = null;
			lock (sync) {
				List<EventCallback> list;
				if (e.eventName != null && listeners.TryGetValue (e.eventName, out list)) {
					targets = new List<EventCallback> (list);
				}
			}
			if (targets == null) {
				GLogger.LogWarning ("EventDispatcher: no listener for " + e.eventName);
				continue;
			}
			for (int j = 0; j < targets.Count; j++) {
				if (targets [j].Target is UnityEngine.Object && (UnityEngine.Object)targets [j].Target == null) {
					// A listener of a destroyed component (a rebuilt PublicGameObject's CommonMesgTips) is dropped.
					lock (sync) {
						List<EventCallback> list;
						if (listeners.TryGetValue (e.eventName, out list)) {
							list.Remove (targets [j]);
						}
					}
					continue;
				}
				Call (targets [j], e);
			}
		}
	}

	private static void Call (EventCallback callback, EventBase e)
	{
		try {
			callback (e);
		} catch (System.Exception ex) {
			GLogger.LogError ("EventDispatcher: " + e.eventName + " callback failed: " + ex);
		}
	}
}
