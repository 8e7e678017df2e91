// Game server stand-in: the HTTP side (update list, packed config database, account register) and the TCP
// gate and connector, one JSON object a line, as the client's Pomelo stand-in speaks; pushes on the console's command.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading;
using System.Web;

namespace GameServer
{
    public class Server
    {
        public const string Host = "127.0.0.1";

        public int HttpPort { get; private set; }
        public int GatePort { get; private set; }
        public int ConnectorPort { get; private set; }
        public string BaseUrl { get { return "http://" + Host + ":" + HttpPort + "/"; } }
        public ConfigDb Config { get; private set; }
        public Game Game { get; private set; }

        private HttpListener http;
        private TcpListener gate, connector;
        private readonly List<Session> sessions = new List<Session>();
        private volatile bool running;

        /// <summary>Starts every listener on 127.0.0.1; a port of 0 picks a free one (read the chosen ports back).</summary>
        public void Start(string resourcesPath, int httpPort = 0, int gatePort = 0, int connectorPort = 0)
        {
            Config = new ConfigDb(Path.Combine(resourcesPath, "config.sql"));
            Game = new Game(this, Config);
            running = true;
            StartHttp(httpPort);
            GatePort = gatePort;
            ConnectorPort = connectorPort;
            StartTcp();
            Log("http " + BaseUrl + "  gate " + GatePort + "  connector " + ConnectorPort);
        }

        public void Stop()
        {
            running = false;
            StopTcp();
            try { http?.Stop(); http?.Close(); } catch (ObjectDisposedException) { }
            http = null;
            Config?.Dispose();
        }

        /// <summary>Opens the gate and connector again (on the same ports once they were chosen).</summary>
        public void StartTcp()
        {
            gate = Listen(GatePort);
            GatePort = ((IPEndPoint)gate.LocalEndpoint).Port;
            connector = Listen(ConnectorPort);
            ConnectorPort = ((IPEndPoint)connector.LocalEndpoint).Port;
            new Thread(() => AcceptLoop(gate, true)) { IsBackground = true, Name = "gate" }.Start();
            new Thread(() => AcceptLoop(connector, false)) { IsBackground = true, Name = "connector" }.Start();
        }

        /// <summary>Closes the gate, the connector and every open connection (the client sees a dropped line).</summary>
        public void StopTcp()
        {
            gate?.Stop();
            connector?.Stop();
            gate = connector = null;
            DropConnections();
        }

        /// <summary>Closes every open connection; the listeners stay up, so the client can reconnect.</summary>
        public void DropConnections()
        {
            List<Session> all;
            lock (sessions) { all = new List<Session>(sessions); }
            foreach (Session s in all) s.Close();
        }

        /// <summary>
        /// Sends a push to the connection logged in as account ("*" = every logged-in connection); true if one got it.
        /// body is a JsonNode, a JSON string or an object; without a "code" field it is sent as {"code":200,"data":body}.
        /// Known routes change the player's state first (onDeityPower, onSoulForce, onMail, onChat: see Game.ApplyPush).
        /// </summary>
        public bool Push(string account, string route, object body)
        {
            JsonNode node = body is JsonNode n ? n.DeepClone() : body is string str ? JsonNode.Parse(str) : Game.ToNode(body);
            if (!(node is JsonObject o && o.ContainsKey("code")))
            {
                node = new JsonObject { ["code"] = 200, ["data"] = node };
            }
            lock (Game) { Game.ApplyPush(account, route, node["data"]); }
            return SendPush(account, route, node);
        }

        internal bool SendPush(string account, string route, JsonNode body)
        {
            bool sent = false;
            foreach (Session s in SessionsOf(account))
            {
                s.Send(new JsonObject { ["route"] = route, ["body"] = body.DeepClone() });
                sent = true;
            }
            return sent;
        }

        internal List<Session> SessionsOf(string account)
        {
            List<Session> found = new List<Session>();
            lock (sessions)
            {
                foreach (Session s in sessions)
                {
                    if (s.Account != null && (account == "*" || s.Account == account)) found.Add(s);
                }
            }
            return found;
        }

        internal static void Log(string msg)
        {
            Console.WriteLine("[server] " + msg);
        }

        // ---------- TCP ----------

        private static TcpListener Listen(int port)
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, port);
            l.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            l.Start();
            return l;
        }

        private void AcceptLoop(TcpListener listener, bool isGate)
        {
            while (running)
            {
                TcpClient client;
                try { client = listener.AcceptTcpClient(); }
                catch (Exception) { return; }
                Session s = new Session(client, isGate);
                lock (sessions) { sessions.Add(s); }
                new Thread(() => ReadLoop(s)) { IsBackground = true, Name = isGate ? "gate-conn" : "conn" }.Start();
            }
        }

        private void ReadLoop(Session s)
        {
            try
            {
                string line;
                while ((line = s.Reader.ReadLine()) != null)
                {
                    if (line.Trim().Length == 0) continue;
                    JsonObject msg;
                    try { msg = JsonNode.Parse(line) as JsonObject; }
                    catch (Exception) { msg = null; }
                    if (msg == null) { Log("bad line: " + line); continue; }
                    string route = (string)msg["route"] ?? "";
                    JsonObject body = msg["body"] as JsonObject ?? new JsonObject();
                    JsonNode reply = Answer(s, route, body);
                    if (msg["id"] != null)
                    {
                        s.Send(new JsonObject { ["id"] = msg["id"].DeepClone(), ["body"] = reply });
                    }
                }
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
            finally
            {
                s.Close();
                lock (sessions) { sessions.Remove(s); }
            }
        }

        private JsonNode Answer(Session s, string route, JsonObject body)
        {
            if (route == "gate.gateHandler.queryConnector")
            {
                return new JsonObject { ["code"] = 200, ["host"] = Host, ["port"] = ConnectorPort };
            }
            if (s.IsGate)
            {
                return Game.Fail(500, "the gate answers only " + "gate.gateHandler.queryConnector");
            }
            try
            {
                lock (Game) { return Game.Handle(s, route, body); }
            }
            catch (Exception e)
            {
                Log(route + " failed: " + e);
                return Game.Fail(500, e.Message);
            }
        }

        // ---------- HTTP ----------

        private void StartHttp(int port)
        {
            for (int attempt = 0; attempt < 20; attempt++)
            {
                int p = port != 0 ? port : FreePort();
                HttpListener l = new HttpListener();
                l.Prefixes.Add("http://" + Host + ":" + p + "/");
                try { l.Start(); }
                catch (HttpListenerException) when (port == 0) { l.Close(); continue; }
                http = l;
                HttpPort = p;
                new Thread(HttpLoop) { IsBackground = true, Name = "http" }.Start();
                return;
            }
            throw new InvalidOperationException("no free port for HTTP");
        }

        private static int FreePort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int p = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return p;
        }

        private void HttpLoop()
        {
            HttpListener l = http;
            while (running && l.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = l.GetContext(); }
                catch (Exception) { return; }
                ThreadPool.QueueUserWorkItem(_ => ServeHttp(ctx));
            }
        }

        private void ServeHttp(HttpListenerContext ctx)
        {
            string path = ctx.Request.Url.AbsolutePath.TrimEnd('/');
            try
            {
                if (path == "/update")
                {
                    Reply(ctx, 200, "application/json", Encoding.UTF8.GetBytes(UpdateList().ToJsonString(Game.Json)));
                }
                else if (path == "/res/" + Game.DbZipName)
                {
                    Reply(ctx, 200, "application/octet-stream", Config.Packed);
                }
                else if (path == "/api/users/register" && ctx.Request.HttpMethod == "POST")
                {
                    Dictionary<string, string> form = ReadForm(ctx.Request);
                    JsonNode answer;
                    lock (Game) { answer = Game.Register(Get(form, "name"), Get(form, "pwd"), Get(form, "device")); }
                    Reply(ctx, 200, "application/json", Encoding.UTF8.GetBytes(answer.ToJsonString(Game.Json)));
                }
                else
                {
                    Reply(ctx, 404, "text/plain", Encoding.UTF8.GetBytes("not found: " + path));
                }
            }
            catch (Exception e)
            {
                Log("http " + path + " failed: " + e.Message);
                try { Reply(ctx, 500, "text/plain", Encoding.UTF8.GetBytes(e.Message)); } catch (Exception) { }
            }
        }

        /// <summary>The update list: server list, the resource list (the packed config database) and the hosts.</summary>
        public JsonObject UpdateList()
        {
            return new JsonObject
            {
                ["code"] = 200,
                ["version"] = Game.Version,
                ["updateurl"] = BaseUrl + "update",
                ["gate"] = new JsonObject { ["host"] = Host, ["port"] = GatePort },
                ["servers"] = Game.ServerListJson(),
                ["resources"] = new JsonArray
                {
                    new JsonObject
                    {
                        ["name"] = Game.DbZipName,
                        ["url"] = BaseUrl + "res/" + Game.DbZipName,
                        ["size"] = Config.Packed.Length,
                        ["md5"] = Config.PackedMd5
                    }
                }
            };
        }

        private static Dictionary<string, string> ReadForm(HttpListenerRequest req)
        {
            Dictionary<string, string> form = new Dictionary<string, string>();
            string text;
            using (StreamReader r = new StreamReader(req.InputStream, Encoding.UTF8)) { text = r.ReadToEnd(); }
            var q = HttpUtility.ParseQueryString(text);
            foreach (string k in q.AllKeys) if (k != null) form[k] = q[k];
            return form;
        }

        private static string Get(Dictionary<string, string> d, string k)
        {
            return d.TryGetValue(k, out string v) ? v : null;
        }

        private static void Reply(HttpListenerContext ctx, int status, string type, byte[] data)
        {
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = type;
            ctx.Response.ContentLength64 = data.Length;
            ctx.Response.OutputStream.Write(data, 0, data.Length);
            ctx.Response.OutputStream.Close();
        }
    }

    /// <summary>One TCP connection; Account is set once connector.entryHandler.enter succeeds.</summary>
    public class Session
    {
        private readonly TcpClient client;
        private readonly StreamWriter writer;
        public readonly StreamReader Reader;
        public readonly bool IsGate;
        public string Account;

        public Session(TcpClient c, bool isGate)
        {
            client = c;
            IsGate = isGate;
            NetworkStream ns = c.GetStream();
            Reader = new StreamReader(ns, new UTF8Encoding(false));
            writer = new StreamWriter(ns, new UTF8Encoding(false)) { NewLine = "\n", AutoFlush = true };
        }

        public void Send(JsonNode msg)
        {
            try
            {
                lock (writer) { writer.WriteLine(msg.ToJsonString(Game.Json)); }
            }
            catch (Exception) { Close(); }
        }

        public void Close()
        {
            try { client.Close(); } catch (Exception) { }
        }
    }
}
