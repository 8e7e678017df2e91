// Game server stand-in: the console program. GameServer --resources PATH --http N --gate N --connector N
// (0 = a free port). Runs until stdin closes or Ctrl+C; stdin commands are listed in Usage.
using System;
using System.Text.Json.Nodes;
using System.Threading;

namespace GameServer
{
    public static class Program
    {
        private const string Usage =
            "commands: push ACCOUNT ROUTE JSON | stamina ACCOUNT N | soulforce ACCOUNT N | mail ACCOUNT TITLE [TEXT] |\n" +
            "          chat TEXT | block ACCOUNT | unblock ACCOUNT | drop | tcp stop | tcp start | accounts | help";

        public static int Main(string[] args)
        {
            string resources = "Resources";
            int http = 0, gate = 0, connector = 0;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--resources": resources = args[i + 1]; break;
                    case "--http": http = int.Parse(args[i + 1]); break;
                    case "--gate": gate = int.Parse(args[i + 1]); break;
                    case "--connector": connector = int.Parse(args[i + 1]); break;
                    default: Console.Error.WriteLine("unknown option " + args[i]); return 2;
                }
            }
            Server server = new Server();
            server.Start(resources, http, gate, connector);
            Console.WriteLine(Usage);
            ManualResetEvent stop = new ManualResetEvent(false);
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
            new Thread(() =>
            {
                string line;
                while ((line = Console.ReadLine()) != null)
                {
                    try { Command(server, line.Trim()); }
                    catch (Exception e) { Console.WriteLine("[server] " + e.Message); }
                }
                stop.Set();
            }) { IsBackground = true }.Start();
            stop.WaitOne();
            server.Stop();
            return 0;
        }

        private static void Command(Server server, string line)
        {
            string[] w = line.Split(' ', 4, StringSplitOptions.RemoveEmptyEntries);
            if (w.Length == 0) return;
            bool sent;
            switch (w[0])
            {
                case "push" when w.Length == 4:
                    sent = server.Push(w[1], w[2], w[3]);
                    break;
                case "stamina" when w.Length >= 3:
                    sent = server.Push(w[1], "onDeityPower", new JsonObject { ["deityPower"] = int.Parse(w[2]) });
                    break;
                case "soulforce" when w.Length >= 3:
                    sent = server.Push(w[1], "onSoulForce", new JsonObject { ["soulForce"] = int.Parse(w[2]) });
                    break;
                case "mail" when w.Length >= 3:
                    server.Game.SendMail(w[1], w[2], w.Length > 3 ? w[3] : "");
                    sent = true;
                    break;
                case "chat" when w.Length >= 2:
                    sent = server.Push("*", "onChat", new JsonObject
                    {
                        ["type"] = 1, ["from"] = new JsonObject { ["playerId"] = 0, ["factionId"] = 0, ["name"] = "系统" },
                        ["target"] = null, ["msg"] = line.Substring(5), ["link"] = 0, ["time"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
                    });
                    break;
                case "block":
                case "unblock":
                    server.Game.SetBlocked(w.Length > 1 ? w[1] : "", w[0] == "block");
                    sent = true;
                    break;
                case "drop":
                    server.DropConnections();
                    sent = true;
                    break;
                case "tcp" when w.Length == 2 && (w[1] == "stop" || w[1] == "start"):
                    if (w[1] == "stop") server.StopTcp(); else server.StartTcp();
                    sent = true;
                    break;
                case "accounts":
                    Console.WriteLine(string.Join("\n", server.Game.AccountNames));
                    return;
                default:
                    Console.WriteLine(Usage);
                    return;
            }
            Console.WriteLine(sent ? "[server] ok" : "[server] nobody online got it");
        }
    }
}
