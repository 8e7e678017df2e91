// Stand-in for the Pomelo .NET client (Pomelo.DotNetClient.PomeloClient). Real TCP to host:port with one JSON
// object a line (UTF-8, '\n'): requests {"id":n,"route":"...","body":{...}}, replies {"id":n,"body":{...}},
// pushes {"route":"onXxx","body":{...}}, notifies {"route":"...","body":{...}}. PomeloClient.hostMap points the
// game's fixed hosts at local servers.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using SimpleJson;

namespace Pomelo.DotNetClient
{
    public class PomeloClient
    {
        private const int ConnectTimeoutMs = 10000;

        /// <summary>"host:port" (or host) -> "127.0.0.1:port": where a client made for that address connects.</summary>
        public static Dictionary<string, string> hostMap = new Dictionary<string, string>();

        private readonly string host;
        private readonly int port;
        private readonly object sync = new object();
        private readonly object sendLock = new object();
        private readonly Dictionary<int, Action<JsonObject>> pending = new Dictionary<int, Action<JsonObject>>();
        private readonly Dictionary<string, Action<JsonObject>> pushHandlers = new Dictionary<string, Action<JsonObject>>();
        private TcpClient tcp;
        private Stream stream;
        private bool connected;
        private volatile bool closed;      // deliberate disconnect() or already dropped: no further event
        private int nextId;

        // Raised once when the connection drops or can't be made; not after disconnect().
        public event Action disconnected;

        public PomeloClient(string host, int port)
        {
            string mapped;
            // hostMap exists only in this stub. An exact "host:port" entry is tried before a
            // host-only one, and the mapped value is split at its last colon, so a host-only match
            // still takes its port from the mapped value.
            if (hostMap.TryGetValue(host + ":" + port, out mapped) || hostMap.TryGetValue(host, out mapped))
            {
                int colon = mapped.LastIndexOf(':');
                host = mapped.Substring(0, colon);
                port = int.Parse(mapped.Substring(colon + 1));
            }
            this.host = host;
            this.port = port;
        }

        // Connects in the background; handler gets the user object (an empty one when null) once connected.
        public void connect(JsonObject user, Action<JsonObject> handler)
        {
            Task.Run(async () =>
            {
                TcpClient client = new TcpClient();
                try
                {
                    using (CancellationTokenSource cts = new CancellationTokenSource(ConnectTimeoutMs))
                    {
                        await client.ConnectAsync(host, port, cts.Token).ConfigureAwait(false);
                    }
                }
                catch (Exception e)
                {
                    client.Dispose();
                    Console.WriteLine("[Pomelo] connect " + host + ":" + port + " failed: " + e.Message);
                    Drop(false);
                    return;
                }
                lock (sync)
                {
                    if (closed) { client.Dispose(); return; }
                    tcp = client;
                    stream = client.GetStream();
                    connected = true;
                }
                // Pomelo's protocol opens with a handshake and keeps the link alive with
                // heartbeats, but neither is exchanged here. The handler runs as soon as TCP
                // connects, and a silent server is never timed out.
                Thread reader = new Thread(ReadLoop) { IsBackground = true, Name = "Pomelo " + host + ":" + port };
                reader.Start(stream);
                if (handler != null)
                {
                    try { handler(user ?? new JsonObject()); }
                    catch (Exception e) { Console.WriteLine("[Pomelo] connect handler: " + e); }
                }
            });
        }

        // Sends a request; action gets the reply body on the reader thread. Dropped when not connected.
        public void request(string route, JsonObject msg, Action<JsonObject> action)
        {
            int id;
            lock (sync)
            {
                if (!connected) return;
                id = ++nextId;
                pending[id] = action;
            }
            JsonObject packet = new JsonObject();
            packet["id"] = id;
            packet["route"] = route;
            packet["body"] = msg ?? new JsonObject();
            Send(packet);
        }

        // Sends a message that gets no reply. Dropped when not connected.
        public void notify(string route, JsonObject msg)
        {
            JsonObject packet = new JsonObject();
            packet["route"] = route;
            packet["body"] = msg ?? new JsonObject();
            Send(packet);
        }

        // Registers a handler for the server's pushes on that route (called on the reader thread).
        public void on(string eventName, Action<JsonObject> action)
        {
            lock (sync)
            {
                Action<JsonObject> old;
                pushHandlers.TryGetValue(eventName, out old);
                pushHandlers[eventName] = old + action;
            }
        }

        // Closes the connection; no disconnected event follows.
        public void disconnect()
        {
            Drop(true);
        }

        private void Send(JsonObject packet)
        {
            byte[] line = Encoding.UTF8.GetBytes(packet.ToString() + "\n");
            Stream s;
            lock (sync)
            {
                if (!connected) return;
                s = stream;
            }
            try
            {
                lock (sendLock)
                {
                    s.Write(line, 0, line.Length);
                    s.Flush();
                }
                return;
            }
            catch (Exception e)
            {
                if (!closed) Console.WriteLine("[Pomelo] send failed: " + e.Message);
            }
            Drop(false);
        }

        private void ReadLoop(object state)
        {
            Stream s = (Stream)state;
            try
            {
                using (StreamReader reader = new StreamReader(s, new UTF8Encoding(false)))
                {
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        if (line.Trim().Length == 0) continue;
                        Dispatch(line);
                    }
                }
            }
            catch (Exception e)
            {
                if (!closed) Console.WriteLine("[Pomelo] read failed: " + e.Message);
            }
            Drop(false);
        }

        private void Dispatch(string line)
        {
            JsonObject packet;
            try
            {
                using (JsonDocument doc = JsonDocument.Parse(line))
                {
                    packet = Read(doc.RootElement) as JsonObject;
                }
            }
            catch (JsonException e)
            {
                Console.WriteLine("[Pomelo] bad message: " + e.Message);
                return;
            }
            if (packet == null) return;

            object bodyValue;
            packet.TryGetValue("body", out bodyValue);
            JsonObject body = bodyValue as JsonObject ?? new JsonObject();

            Action<JsonObject> handler = null;
            object idValue, routeValue;
            if (packet.TryGetValue("id", out idValue) && idValue != null)
            {
                int id = Convert.ToInt32(idValue);
                lock (sync)
                {
                    if (pending.TryGetValue(id, out handler)) pending.Remove(id);
                }
            }
            else if (packet.TryGetValue("route", out routeValue) && routeValue is string route)
            {
                lock (sync)
                {
                    pushHandlers.TryGetValue(route, out handler);
                }
            }
            if (handler == null) return;
            try { handler(body); }
            catch (Exception e) { Console.WriteLine("[Pomelo] handler: " + e); }
        }

        // A JSON value as JsonObject, List<object>, long (or double), bool, string or null.
        private static object Read(JsonElement e)
        {
            switch (e.ValueKind)
            {
                case JsonValueKind.Object:
                    JsonObject obj = new JsonObject();
                    foreach (JsonProperty p in e.EnumerateObject()) obj[p.Name] = Read(p.Value);
                    return obj;
                case JsonValueKind.Array: return e.EnumerateArray().Select(Read).ToList();
                case JsonValueKind.String: return e.GetString();
                case JsonValueKind.Number: return e.TryGetInt64(out long l) ? l : (object)e.GetDouble();
                case JsonValueKind.True: return true;
                case JsonValueKind.False: return false;
                default: return null;
            }
        }

        // Closes the socket; raises disconnected once unless the close was deliberate.
        private void Drop(bool deliberate)
        {
            Action raise = null;
            lock (sync)
            {
                if (closed) return;
                closed = true;
                connected = false;
                pending.Clear();
                if (stream != null) { try { stream.Dispose(); } catch (Exception) { } }
                if (tcp != null) { try { tcp.Dispose(); } catch (Exception) { } }
                stream = null;
                tcp = null;
                if (!deliberate) raise = disconnected;
            }
            if (raise != null)
            {
                try { raise(); }
                catch (Exception e) { Console.WriteLine("[Pomelo] disconnected handler: " + e); }
            }
        }
    }
}
