using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using LitJson;
using Message;
using NetManager;
using Pomelo.DotNetClient;
using SimpleJson;

/// <summary>
/// Owns the game-server link: gate (GlobalConfig.gateHost:gatePort) → queryConnector → connector.
/// Socket work runs on one background thread; replies and pushes are read into CommonResult&lt;T&gt;
/// and reach the game only through EventDispatcher (main thread, next OnTick).
/// A dropped link is opened again, reconnectLogin logs in again, and ReRequest resends what was
/// still unanswered.
/// </summary>
public class ConnectionManager
{
	private const string EVENT_CONNECT = "connection.connect";
	private const string EVENT_RECONNECT = "connection.reconnect";
	private const string EVENT_LOST = "connection.lost";
	/// <summary>
	/// Tries after a drop, the first at once, then every RECONNECT_DELAY_MS.
	/// </summary>
	private const int RECONNECT_TRIES = 10;
	private const int RECONNECT_DELAY_MS = 2000;
	private const int CONNECT_TIMEOUT_MS = 10000;

	private static ConnectionManager instance = null;

	public static ConnectionManager GetInstance ()
	{
		if (instance == null) {
			instance = new ConnectionManager ();
		}
		return instance;
	}

	/// <summary>
	/// The server picked on the login screen; sent to the gate as serverId.
	/// </summary>
	public int serverNumber;
	/// <summary>
	/// Runs on the main thread after a dropped link is open again (set by LoginController);
	/// without it, ReRequest runs directly.
	/// </summary>
	public Action reconnectLogin;

	/// <summary>
	/// A request not yet answered, and the link it went out on (0: not sent).
	/// </summary>
	private class Pending
	{
		public ReRequestData data;
		public int link;
	}

	private readonly object sync = new object ();
	private PomeloClient client;          // connector link, null while down
	private int link;                     // number of the current link
	private int linkServer;               // serverNumber the current link was opened for
	private int epoch;                    // bumped by ReLoginAndDisconnect: work of an older session stops
	private bool inSession;               // a link was opened and not closed on purpose (nor kicked)
	private bool opening;
	private bool reconnecting;
	private readonly List<Action<bool>> openWaiters = new List<Action<bool>> ();
	private readonly List<Pending> pending = new List<Pending> ();
	private readonly Dictionary<string, Action<JsonObject>> pushes = new Dictionary<string, Action<JsonObject>> ();
	private readonly BlockingCollection<Action> work = new BlockingCollection<Action> ();
	private Thread worker;

	/// <summary>
	/// isEnter: the player is entering this server; an open link made for another server is
	/// closed (as ReLoginAndDisconnect), so the next Connect goes through the gate for this one.
	/// </summary>
	public void SetServerNumber (int number, bool isEnter)
	{
		bool otherServer;
		lock (sync) {
			otherServer = client != null && linkServer != number;
		}
		serverNumber = number;
		if (isEnter && otherServer) {
			ReLoginAndDisconnect ();
		}
	}

	/// <summary>
	/// Opens gate → connector (or reuses the open link); callback(true/false) on the main thread.
	/// </summary>
	public void Connect (Action<bool> callback)
	{
		Open (ok => {
			if (callback != null) {
				EventDispatcher.GetInstance ().DispatchEvent (new EventBase (EVENT_CONNECT, ok), eb => callback ((bool)eb.eventValue));
			}
		});
	}

	/// <summary>
	/// Sends msg on route; the reply body is read as CommonResult&lt;T&gt; and callback gets
	/// EventBase(route, result) on the main thread (eventValue null when the reply can't be read
	/// or there is no session). Kept until answered, to be resent by ReRequest after a reconnect.
	/// </summary>
	public void RequestData<T> (string route, JsonObject msg, EventDispatcher.EventCallback callback)
	{
		if (msg == null) {
			msg = new JsonObject ();
		}
		Pending p = new Pending ();
		p.data = new ReRequestData (0, route, msg, msg.ToString (), null);
		p.data.eventCallback = body => {
			lock (sync) {
				// Answered once: a late second answer or one for a closed session is dropped.
				if (!pending.Remove (p)) {
					return;
				}
			}
			EventDispatcher.GetInstance ().DispatchEvent (new EventBase (route, Read<T> (route, body)), callback);
		};

		PomeloClient c = null;
		bool noSession = false;
		bool restart = false;
		lock (sync) {
			if (!inSession) {
				noSession = true;
			} else {
				pending.Add (p);
				c = client;
				if (c != null) {
					p.link = link;
				} else {
					// Link down: kept for ReRequest; a reconnect round that gave up starts again.
					restart = !reconnecting;
				}
			}
		}
		if (c != null) {
			Post (() => c.request (route, p.data.jsonData, p.data.eventCallback));
		} else if (noSession) {
			GLogger.LogError ("ConnectionManager: not connected, " + route + " not sent");
			EventDispatcher.GetInstance ().DispatchEvent (new EventBase (route, null), callback);
		} else if (restart) {
			StartReconnect ();
		}
	}

	/// <summary>
	/// Listens to a push route: its body is read as CommonResult&lt;T&gt; and handed to the
	/// route's listeners (callback among them) on the main thread. Dropped by ReLoginAndDisconnect.
	/// </summary>
	public void RegistPushRoute<T> (string route, EventDispatcher.EventCallback callback)
	{
		EventDispatcher.GetInstance ().RegistEventListener (route, callback);
		Action<JsonObject> handler;
		PomeloClient c;
		lock (sync) {
			if (pushes.ContainsKey (route)) {
				return;
			}
			handler = body => {
				if (route == CGNetConst.SPECIAL_ACTIVITY) {
					// Kicked by a login elsewhere: no reconnect, which would kick that one back.
					lock (sync) {
						inSession = false;
					}
				}
				EventDispatcher.GetInstance ().DispatchEvent (new EventBase (route, Read<T> (route, body)));
			};
			pushes [route] = handler;
			c = client;
		}
		if (c != null) {
			Post (() => c.on (route, handler));
		}
	}

	/// <summary>
	/// Resends every pending request that did not go out on the current link (LoginController
	/// calls it once the login after a reconnect has reloaded the player).
	/// </summary>
	public void ReRequest ()
	{
		List<ReRequestData> resend = new List<ReRequestData> ();
		PomeloClient c;
		lock (sync) {
			c = client;
			if (c == null) {
				return;
			}
			foreach (Pending p in pending) {
				if (p.link != link) {
					p.link = link;
					resend.Add (p.data);
				}
			}
		}
		GLogger.Log ("ConnectionManager: resend " + resend.Count + " request(s)");
		foreach (ReRequestData d in resend) {
			ReRequestData r = d;
			Post (() => c.request (r.route, r.jsonData, r.eventCallback));
		}
	}

	/// <summary>
	/// Closes the link on purpose (back to the login scene): no reconnect, pending requests and
	/// push listeners dropped, reconnectLogin cleared.
	/// </summary>
	public void ReLoginAndDisconnect ()
	{
		PomeloClient old;
		lock (sync) {
			old = client;
			client = null;
			link++;
			epoch++;
			inSession = false;
			reconnecting = false;
			pending.Clear ();
			pushes.Clear ();
		}
		reconnectLogin = null;
		EventDispatcher.GetInstance ().ClearEventListeners ();
		if (old != null) {
			Post (() => old.disconnect ());
		}
	}

	private static object Read<T> (string route, JsonObject body)
	{
		if (body == null) {
			return null;
		}
		try {
			return JsonMapper.ToObject<CommonResult<T>> (body.ToString ());
		} catch (Exception e) {
			GLogger.LogError ("ConnectionManager: " + route + " reply not read: " + e.Message);
			return null;
		}
	}

	#region link

	/// <summary>
	/// done(ok) on a background thread; callers during an open wait for the same result.
	/// </summary>
	private void Open (Action<bool> done)
	{
		int myEpoch;
		lock (sync) {
			if (client != null) {
				myEpoch = -1;
			} else {
				openWaiters.Add (done);
				if (opening) {
					return;
				}
				opening = true;
				myEpoch = epoch;
			}
		}
		if (myEpoch == -1) {
			done (true);
			return;
		}
		Post (() => OpenLink (myEpoch, ok => {
			List<Action<bool>> waiters;
			lock (sync) {
				opening = false;
				waiters = new List<Action<bool>> (openWaiters);
				openWaiters.Clear ();
			}
			foreach (Action<bool> w in waiters) {
				w (ok);
			}
		}));
	}

	/// <summary>
	/// Gate: queryConnector {serverId} → {code:200, host, port}; then the connector. Runs on the
	/// worker; done runs once (false on failure, error or after CONNECT_TIMEOUT_MS).
	/// </summary>
	private void OpenLink (int myEpoch, Action<bool> done)
	{
		int finished = 0;
		Action<bool> finish = ok => {
			if (Interlocked.Exchange (ref finished, 1) == 0) {
				done (ok);
			}
		};
		// Each step runs on the worker; a step that throws ends the open.
		Action<Action> step = body => Post (() => {
			try {
				body ();
			} catch (Exception e) {
				GLogger.LogError ("ConnectionManager: open failed: " + e.Message);
				finish (false);
			}
		});
		int server = serverNumber;
		PomeloClient gate = null;
		Task.Delay (CONNECT_TIMEOUT_MS).ContinueWith (t => {
			if (Volatile.Read (ref finished) == 0) {
				GLogger.LogError ("ConnectionManager: no answer from the server");
				finish (false);
			}
		});
		step (() => {
			GLogger.Log ("ConnectionManager: gate " + GlobalConfig.gateHost + ":" + GlobalConfig.gatePort);
			gate = new PomeloClient (GlobalConfig.gateHost, GlobalConfig.gatePort);
			gate.disconnected += () => {
				GLogger.LogError ("ConnectionManager: gate link failed");
				finish (false);
			};
			gate.connect (new JsonObject (), connected => step (() => {
				JsonObject query = new JsonObject ();
				query ["serverId"] = server;
				gate.request (CGNetConst.ROUTE_CONNECTOR, query, reply => step (() => {
					gate.disconnect ();
					if (reply == null || !reply.ContainsKey ("code") || Convert.ToInt32 (reply ["code"]) != 200) {
						GLogger.LogError ("ConnectionManager: gate answered " + reply);
						finish (false);
						return;
					}
					string host = Convert.ToString (reply ["host"]);
					int port = Convert.ToInt32 (reply ["port"]);
					GLogger.Log ("ConnectionManager: connector " + host + ":" + port);
					PomeloClient conn = new PomeloClient (host, port);
					conn.disconnected += () => {
						finish (false);
						OnDropped (conn);
					};
					conn.connect (new JsonObject (), entered => step (() => {
						if (Volatile.Read (ref finished) == 0 && Install (conn, myEpoch, server)) {
							finish (true);
						} else {
							conn.disconnect ();
							finish (false);
						}
					}));
				}));
			}));
		});
	}

	/// <summary>
	/// Makes conn the current link and listens to the push routes on it (worker thread).
	/// </summary>
	private bool Install (PomeloClient conn, int myEpoch, int server)
	{
		List<KeyValuePair<string, Action<JsonObject>>> routes;
		lock (sync) {
			if (myEpoch != epoch) {
				return false;
			}
			client = conn;
			link++;
			linkServer = server;
			inSession = true;
			routes = new List<KeyValuePair<string, Action<JsonObject>>> (pushes);
		}
		foreach (KeyValuePair<string, Action<JsonObject>> r in routes) {
			conn.on (r.Key, r.Value);
		}
		return true;
	}

	private void OnDropped (PomeloClient conn)
	{
		lock (sync) {
			if (conn != client) {
				return;
			}
			client = null;
			link++;
		}
		GLogger.LogWarning ("ConnectionManager: connection lost");
		StartReconnect ();
	}

	private void StartReconnect ()
	{
		int myEpoch;
		lock (sync) {
			if (reconnecting || !inSession) {
				return;
			}
			reconnecting = true;
			myEpoch = epoch;
		}
		TryReconnect (myEpoch, 1);
	}

	private void TryReconnect (int myEpoch, int attempt)
	{
		lock (sync) {
			if (myEpoch != epoch || !inSession) {
				reconnecting = false;
				return;
			}
		}
		GLogger.Log ("ConnectionManager: reconnect " + attempt + "/" + RECONNECT_TRIES);
		Open (ok => {
			lock (sync) {
				if (myEpoch != epoch) {
					return;
				}
			}
			if (ok) {
				lock (sync) {
					reconnecting = false;
				}
				EventDispatcher.GetInstance ().DispatchEvent (new EventBase (EVENT_RECONNECT, null), OnReconnected);
			} else if (attempt < RECONNECT_TRIES) {
				Task.Delay (RECONNECT_DELAY_MS).ContinueWith (t => TryReconnect (myEpoch, attempt + 1));
			} else {
				lock (sync) {
					reconnecting = false;
				}
				EventDispatcher.GetInstance ().DispatchEvent (new EventBase (EVENT_LOST, null), eb => GameUtils.showTipsMsg (CNString.DIS_CONNECT));
			}
		});
	}

	/// <summary>
	/// Main thread: log in again (a pending login is replaced by the new one), or resend at once.
	/// </summary>
	private void OnReconnected (EventBase eb)
	{
		Action relogin = reconnectLogin;
		if (relogin == null) {
			ReRequest ();
			return;
		}
		lock (sync) {
			pending.RemoveAll (p => p.data.route == CGNetConst.ROUTE_LOGIN);
		}
		relogin ();
	}

	private void Post (Action action)
	{
		lock (sync) {
			if (worker == null) {
				worker = new Thread (Work);
				worker.IsBackground = true;
				worker.Name = "ConnectionManager";
				worker.Start ();
			}
		}
		work.Add (action);
	}

	private void Work ()
	{
		foreach (Action action in work.GetConsumingEnumerable ()) {
			try {
				action ();
			} catch (Exception e) {
				GLogger.LogError ("ConnectionManager: " + e);
			}
		}
	}

	#endregion
}
