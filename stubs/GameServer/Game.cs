// Game server stand-in: the accounts, one in-memory player each, and the answer to each route the
// client sends. Every answer is computed from the request body and this state; nothing is canned.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace GameServer
{
    /// <summary>One entry of the server list (the client's ServerInfo). status: 0/4 not open yet (openTime),
    /// 1 open, 2 recommended, 3 hot, 5 maintenance. full: logins answer status 6.</summary>
    public class ServerEntry
    {
        public int serverId, status;
        public string name, openTime;
        public bool full;
    }

    /// <summary>The player as the client's Player reads it (deityPower is the stamina cap, remainderDP the stamina).</summary>
    public class PlayerData
    {
        public int playerId, level = 1, currentExp, soulPower = 20000, soulStone = 300, deityPower = 100, remainderDP = 100,
            soulForce = 100, fightingPower, headImg, guide = 1, lastForm, activityStatus, contribute, reputation;
        public string userId = "", nickname = "";
    }

    public class Account
    {
        public string Name, Password, Platform = "", Token = "", Device = "";
        public JsonObject StoreLogin;   // the last store login request (a store form's fields as sent)
        public bool Blocked;
        public PlayerData P = new PlayerData();
        public List<JsonObject> Cards = new List<JsonObject>(), Sutras = new List<JsonObject>(), Props = new List<JsonObject>(),
            Fusions = new List<JsonObject>(), Pills = new List<JsonObject>(), Mails = new List<JsonObject>(),
            Lineup = new List<JsonObject>(), Forms = new List<JsonObject>();
        public List<int> SpriteSkills = new List<int>();
        public Dictionary<int, int>[] Bought = { new Dictionary<int, int>(), new Dictionary<int, int>() };
        public SortedSet<int> CardHistory = new SortedSet<int>(), SutraHistory = new SortedSet<int>();
        public int CardTotal = 50, SutraTotal = 50;
        public DateTime FreeDrawAt;
        public int HasInvitee, HasNewFightReport, Shares;
        public Dictionary<int, int> ActivityTimes = new Dictionary<int, int>(), ActivityUsed = new Dictionary<int, int>();
        public Dictionary<string, int> BanBest = new Dictionary<string, int>();
        public HashSet<string> BanDestroyed = new HashSet<string>();
    }

    public partial class Game
    {
        public const string DbZipName = "cardgame_temp.zip";
        public string Version = "1.0.0";
        public int RenameCost = 50;
        public int ActivityTimesCost = 20;

        /// <summary>The server list of /update; tests may change it.</summary>
        public readonly List<ServerEntry> Servers = new List<ServerEntry>
        {
            new ServerEntry { serverId = 1, name = "仙界一区", status = 1, openTime = "" },
            new ServerEntry { serverId = 2, name = "仙界二区", status = 2, openTime = "" },
            new ServerEntry { serverId = 3, name = "仙界三区", status = 3, openTime = "", full = true },
            new ServerEntry { serverId = 4, name = "仙界四区", status = 0, openTime = DateTime.Today.AddDays(3).AddHours(10).ToString("yyyy-MM-dd HH:mm:ss") },
            new ServerEntry { serverId = 5, name = "仙界五区", status = 5, openTime = "" },
            new ServerEntry { serverId = 6, name = "仙界六区", status = 4, openTime = DateTime.Today.AddDays(1).AddHours(9).ToString("yyyy-MM-dd HH:mm:ss") },
        };

        public static readonly JsonSerializerOptions Json = new JsonSerializerOptions
        {
            IncludeFields = true, Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping
        };

        private readonly Server server;
        private readonly ConfigDb cfg;
        private readonly Dictionary<string, Account> accounts = new Dictionary<string, Account>();
        private readonly List<JsonObject> chatLog = new List<JsonObject>();
        private readonly Dictionary<string, Func<Ctx, JsonNode>> routes;
        private readonly DateTime openServerDate = DateTime.Today.AddDays(-7);
        private int nextPlayerId = 10001, nextItemId = 1, nextMailId = 1;

        private class Ctx { public Session S; public Account A; public JsonObject B; }

        public Game(Server server, ConfigDb cfg)
        {
            this.server = server;
            this.cfg = cfg;
            routes = new Dictionary<string, Func<Ctx, JsonNode>>
            {
                ["logic.playerHandler.getPlayer"] = c => Ok(PlayerInfo(c.A)),
                ["logic.playerHandler.setHeadImg"] = SetHeadImg,
                ["logic.playerHandler.updateGuide"] = UpdateGuide,
                ["logic.friendHandler.getFriendBattleArray"] = FriendBattleArray,
                ["logic.settingHandler.updateNickname"] = UpdateNickname,
                ["logic.illustrationHandler.getPlayerIllustration"] = c => Ok(Illustration(c.A)),
                ["logic.marketHandler.getBoughtList"] = GetBoughtList,
                ["logic.marketHandler.buyCommodity"] = BuyCommodity,
                ["logic.taskHandler.getShareScore"] = ShareScore,
                ["logic.activityHandler.getActivityProcess"] = Act(GetActivity),
                ["logic.activityHandler.replyActivity"] = Act(ReplyActivity),
                ["logic.activityHandler.enterActivityInstance"] = Act(EnterActivityInstance),
                ["logic.activityHandler.buyActivityTimes"] = Act(BuyActivityTimes),
                ["logic.activityHandler.enterActivityMTZZ"] = Act(EnterActivityMTZZ),
                ["logic.activityHandler.settleAccountBan"] = SettleAccountBan,
                ["logic.banHandler.destroyBan"] = DestroyBan,
                ["logic.banHandler.recoverBan"] = RecoverBan,
                ["logic.taskHandler.soulStoneExchangePower"] = MidasTouch,
            };
        }

        // ---------- helpers ----------

        public static JsonObject Ok(JsonNode data)
        {
            return new JsonObject { ["code"] = 200, ["data"] = data };
        }

        /// <summary>An answer with a msg beside the code, as enter's (ServerConnection's Pomelo example reads it).</summary>
        public static JsonObject Ok(JsonNode data, string msg)
        {
            JsonObject o = Ok(data);
            o["msg"] = msg;
            return o;
        }

        public static JsonObject Fail(int code, string msg, JsonNode data = null)
        {
            return new JsonObject { ["code"] = code, ["msg"] = msg, ["data"] = data };
        }

        public static JsonNode ToNode(object o)
        {
            return o == null ? null : JsonSerializer.SerializeToNode(o, o.GetType(), Json);
        }

        /// <summary>An int from the request body: numbers, numeric strings and booleans (1/0).</summary>
        private static int I(JsonObject b, string key, int def = 0)
        {
            JsonNode n = b[key];
            if (n is JsonValue v)
            {
                if (v.TryGetValue(out int i)) return i;
                if (v.TryGetValue(out long l)) return (int)l;
                if (v.TryGetValue(out double d)) return (int)d;
                if (v.TryGetValue(out bool f)) return f ? 1 : 0;
                if (v.TryGetValue(out string s) && int.TryParse(s, out int p)) return p;
            }
            return def;
        }

        private static string S(JsonObject b, string key)
        {
            JsonNode n = b[key];
            if (n is JsonValue v)
            {
                if (v.TryGetValue(out string s)) return s;
                return v.ToJsonString();
            }
            return null;
        }

        private static JsonArray Arr(IEnumerable<JsonObject> items)
        {
            return new JsonArray(items.Select(o => (JsonNode)o.DeepClone()).ToArray());
        }

        private Account Find(string account)
        {
            return account != null && accounts.TryGetValue(account, out Account a) ? a : null;
        }

        public Account GetAccount(string account)
        {
            lock (this) { return Find(account); }
        }

        public IEnumerable<string> AccountNames
        {
            get { lock (this) { return accounts.Keys.ToList(); } }
        }

        /// <summary>Blocked accounts log in with status 4 (account abnormal).</summary>
        public void SetBlocked(string account, bool blocked)
        {
            lock (this) { Account a = Find(account); if (a != null) a.Blocked = blocked; }
        }

        // ---------- dispatch ----------

        public JsonNode Handle(Session s, string route, JsonObject body)
        {
            if (route == "connector.entryHandler.enter")
            {
                return Enter(s, body);
            }
            if (!routes.TryGetValue(route, out Func<Ctx, JsonNode> handler))
            {
                return Fail(404, "unknown route " + route);
            }
            Account a = Find(s.Account);
            if (a == null)
            {
                return Fail(401, "not logged in");
            }
            if (a != null && body["playerId"] != null && I(body, "playerId") != a.P.playerId)
            {
                return Fail(403, "playerId " + I(body, "playerId") + " is not this connection's player");
            }
            return handler(new Ctx { S = s, A = a, B = body });
        }

        // ---------- accounts and login ----------

        /// <summary>The account register that LoginPriviviaView posts (name, pwd, device): {"code":200,"msg":...} or an error code and msg.</summary>
        public JsonObject Register(string name, string pwd, string device)
        {
            name = name ?? "";
            pwd = pwd ?? "";
            if (name.Length < 3 || name.Length > 16) return new JsonObject { ["code"] = 501, ["msg"] = "请输入3－16个字符的用户名" };
            if (pwd.Length < 6 || pwd.Length > 20) return new JsonObject { ["code"] = 502, ["msg"] = "请输入6-20位密码" };
            if (accounts.ContainsKey(name)) return new JsonObject { ["code"] = 503, ["msg"] = "用户名已存在" };
            Account a = NewAccount(name, "");
            a.Password = pwd;
            a.Device = device ?? "";
            return new JsonObject { ["code"] = 200, ["msg"] = "注册成功", ["account"] = name, ["playerId"] = a.P.playerId };
        }

        /// <summary>
        /// connector.entryHandler.enter. Status: 0 no user name, 1 success (player, token), 2 wrong password,
        /// 3 unknown account, 4 blocked account, 5 server not open / store login with no token nor user, 6 server full.
        /// Account form: userName, password, mid, token, serverId. Store forms: loginType, serverId, token or sid,
        /// userName (MiGu sends it with an empty token); the account (loginType:userName, or loginType:token) is
        /// made on first use. DCN signs its players in itself and sends the account form with its openId as
        /// userName and mid and its token: a store login of type 5 (its LoginPlatform).
        /// </summary>
        private JsonNode Enter(Session s, JsonObject b)
        {
            ServerEntry srv = Servers.Find(e => e.serverId == I(b, "serverId"));
            string loginType = S(b, "loginType") ?? "";
            string user = S(b, "userName") ?? "";
            string token = S(b, "token");
            if (string.IsNullOrEmpty(token)) token = S(b, "sid") ?? "";
            if (loginType.Length == 0 && token.Length > 0 && user == S(b, "mid")) loginType = "5";
            Account a;
            int status;
            if (srv == null || srv.status == 0 || srv.status == 4 || srv.status == 5)
            {
                a = null;
                status = 5;
            }
            else if (loginType.Length == 0)
            {
                a = Find(user);
                status = user.Length == 0 ? 0 : a == null ? 3 : a.Blocked ? 4 : a.Password != (S(b, "password") ?? "") ? 2 : srv.full ? 6 : 1;
            }
            else if (token.Length == 0 && user.Length == 0)
            {
                a = null;
                status = 5;
            }
            else
            {
                string key = loginType + ":" + (user.Length > 0 ? user : token);
                a = Find(key) ?? NewAccount(key, loginType);
                a.Token = token;
                a.StoreLogin = (JsonObject)b.DeepClone();
                status = a.Blocked ? 4 : srv.full ? 6 : 1;
            }
            if (status != 1)
            {
                return Ok(new JsonObject { ["status"] = status, ["player"] = null, ["token"] = "" }, "status " + status);
            }
            // A second login of the same account: the first connection is told and loses the account.
            foreach (Session old in server.SessionsOf(a.Name))
            {
                if (old == s) continue;
                old.Send(new JsonObject { ["route"] = "onKicked", ["body"] = Ok(new JsonObject { ["status"] = 1, ["msg"] = "login elsewhere" }) });
                old.Account = null;
            }
            s.Account = a.Name;
            if (a.Token.Length == 0 || loginType.Length == 0) a.Token = Guid.NewGuid().ToString("N");
            Server.Log("login " + a.Name + " player " + a.P.playerId + " on server " + srv.serverId);
            return Ok(new JsonObject { ["status"] = 1, ["player"] = ToNode(a.P), ["token"] = a.Token }, "status 1");
        }

        internal JsonArray ServerListJson()
        {
            return new JsonArray(Servers.Select(e => (JsonNode)new JsonObject
            {
                ["serverId"] = e.serverId, ["name"] = e.name, ["status"] = e.status, ["openTime"] = e.openTime
            }).ToArray());
        }

        // ---------- player ----------

        /// <summary>logic.playerHandler.getPlayer: everything the managers load after login (PlayerInfoWhenLogin).</summary>
        private JsonObject PlayerInfo(Account a)
        {
            UpdateFightPower(a);
            return new JsonObject
            {
                ["openServerDate"] = openServerDate.ToString("yyyy-MM-dd HH:mm:ss"),
                ["chatInfo"] = Arr(chatLog.Skip(Math.Max(0, chatLog.Count - 20))),
                ["starGiftStatus"] = 0,
                ["mails"] = Arr(a.Mails),
                ["activityStatus"] = a.P.activityStatus,
                ["eliteResetTimes"] = 0,
                ["HSDTimes"] = 0,
                ["soulForceTimes"] = 0,
                ["freeDrawTime"] = (int)Math.Max(0, (a.FreeDrawAt - DateTime.Now).TotalMilliseconds),
                ["pills"] = Arr(a.Pills),
                ["orderedBattleArray"] = Arr(a.Lineup.OrderBy(i => (int)i["slotNo"])),
                ["cards"] = Arr(a.Cards),
                ["expCards"] = new JsonArray(),
                ["sutras"] = Arr(a.Sutras),
                ["props"] = Arr(a.Props),
                ["fusions"] = Arr(a.Fusions),
                ["forms"] = Arr(a.Forms),
                ["knapsack"] = new JsonObject { ["cardTotal"] = a.CardTotal, ["sutraTotal"] = a.SutraTotal },
                ["taskReward"] = new JsonObject(),
                ["factionId"] = 0,
                ["hasInvitee"] = a.HasInvitee,
                ["hasNewFightReport"] = a.HasNewFightReport,
                ["lingqiSkill"] = new JsonArray(a.SpriteSkills.Select(s => (JsonNode)new JsonObject { ["symbol"] = s, ["level"] = 1, ["exp"] = 0 }).ToArray()),
                ["equipLingqiSkill"] = new JsonArray(a.SpriteSkills.Select(s => (JsonNode)s).ToArray()),
                ["getHasGift"] = a.Mails.Count(m => (int)m["status"] == 0 && m["goods"] != null),
                ["contribute"] = a.P.contribute,
                ["reputation"] = a.P.reputation,
                ["monthCardLeftDay"] = 0,
                ["vipGiftStatus"] = 0,
                ["signStatus"] = 0,
                ["getSAStatus"] = new JsonArray(),
                ["towerGiftStatus"] = 0,
            };
        }

        /// <summary>getFriendBattleArray {playerId, friendId}: that player's lineup (FriendBattleArray {player, battleArray,
        /// cards, sutras, pills}); code 500 for an unknown player.</summary>
        private JsonNode FriendBattleArray(Ctx c)
        {
            Account f = accounts.Values.FirstOrDefault(o => o.P.playerId == I(c.B, "friendId"));
            if (f == null) return Fail(500, "no player " + I(c.B, "friendId"));
            return Ok(new JsonObject
            {
                ["player"] = ToNode(f.P), ["battleArray"] = Arr(f.Lineup.OrderBy(i => (int)i["slotNo"])),
                ["cards"] = Arr(f.Cards), ["sutras"] = Arr(f.Sutras), ["pills"] = Arr(f.Pills)
            });
        }

        /// <summary>setHeadImg {playerId, headImg}: 1 when the card symbol is in the player's card history, else code 500 with data 2.</summary>
        private JsonNode SetHeadImg(Ctx c)
        {
            int symbol = I(c.B, "headImg");
            if (!c.A.CardHistory.Contains(symbol))
            {
                return Fail(500, "card " + symbol + " not in the illustration history", 2);
            }
            c.A.P.headImg = symbol;
            return Ok(1);
        }

        /// <summary>updateGuide {playerId, guideId}: stores the step when guidedata has it (or it is -1, the guide's end).
        /// DeleteCard {status 1 stored / 0 unknown step, cardId}: cardId 0, as no step of this guide takes a card back.</summary>
        private JsonNode UpdateGuide(Ctx c)
        {
            int guideId = I(c.B, "guideId");
            bool known = guideId == -1 || cfg.Row("guidedata", "guideId", guideId) != null;
            if (known) c.A.P.guide = guideId;
            return Ok(new JsonObject { ["status"] = known ? 1 : 0, ["cardId"] = 0 });
        }

        /// <summary>updateNickname {playerId, nickname, isCost}: PlayerreName {status 1 done / 2 not enough stones / 3 name taken, player}.</summary>
        private JsonNode UpdateNickname(Ctx c)
        {
            string name = (S(c.B, "nickname") ?? "").Trim();
            bool cost = I(c.B, "isCost") != 0;
            if (name.Length == 0)
            {
                return Fail(500, "empty nickname", new JsonObject { ["status"] = 0, ["player"] = null });
            }
            int status = accounts.Values.Any(o => o != c.A && o.P.nickname == name) ? 3
                : cost && c.A.P.soulStone < RenameCost ? 2 : 1;
            if (status == 1)
            {
                c.A.P.nickname = name;
                if (cost) c.A.P.soulStone -= RenameCost;
            }
            return Ok(new JsonObject { ["status"] = status, ["player"] = status == 1 ? ToNode(c.A.P) : null });
        }

        private JsonObject Illustration(Account a)
        {
            return new JsonObject
            {
                ["cardHistory"] = new JsonArray(a.CardHistory.Select(i => (JsonNode)i).ToArray()),
                ["sutraHistory"] = new JsonArray(a.SutraHistory.Select(i => (JsonNode)i).ToArray())
            };
        }

        /// <summary>getShareScore {playerId}: the first share pays 20 stones, later ones nothing: {reward, soulStone, shares}.</summary>
        private JsonNode ShareScore(Ctx c)
        {
            int reward = c.A.Shares == 0 ? 20 : 0;
            c.A.Shares++;
            c.A.P.soulStone += reward;
            return Ok(new JsonObject { ["reward"] = reward, ["soulStone"] = c.A.P.soulStone, ["shares"] = c.A.Shares });
        }

        // ---------- market ----------

        private JsonNode GetBoughtList(Ctx c)
        {
            int shop = I(c.B, "shopType");
            if (shop != 0 && shop != 1) return Fail(500, "unknown shop " + shop);
            return Ok(new JsonArray(c.A.Bought[shop].OrderBy(kv => kv.Key)
                .Select(kv => (JsonNode)new JsonObject { ["symbol"] = kv.Key, ["amount"] = kv.Value }).ToArray()));
        }

        /// <summary>buyCommodity {playerId, symbol, number, shopType}: BuyMarketGoodsResData {goodsInfo {cards, sutras, props, fusions}, soulStone}.
        /// The symbol names a config item (card, sutra, prop or fusion); the VIP shop (1) sells each symbol once.</summary>
        private JsonNode BuyCommodity(Ctx c)
        {
            int symbol = I(c.B, "symbol");
            int number = Math.Max(1, I(c.B, "number", I(c.B, "num", 1)));
            int shop = I(c.B, "shopType");
            if (shop != 0 && shop != 1) return Fail(500, "unknown shop " + shop);
            Goods g = FindGoods(symbol);
            if (g == null) return Fail(500, "no goods " + symbol);
            if (shop == 1 && (c.A.Bought[1].ContainsKey(symbol) || number > 1)) return Fail(500, "VIP goods are sold once");
            int price = g.Price * number;
            if (c.A.P.soulStone < price) return Fail(500, "not enough soul stones", new JsonObject { ["soulStone"] = c.A.P.soulStone });
            c.A.P.soulStone -= price;
            c.A.Bought[shop][symbol] = c.A.Bought[shop].GetValueOrDefault(symbol) + number;
            JsonObject info = new JsonObject { ["cards"] = new JsonArray(), ["sutras"] = new JsonArray(), ["props"] = new JsonArray(), ["fusions"] = new JsonArray() };
            for (int i = 0; i < (g.Kind == "cards" || g.Kind == "sutras" ? number : 1); i++)
            {
                JsonObject item = g.Kind == "cards" ? AddCard(c.A, symbol, 1)
                    : g.Kind == "sutras" ? AddSutra(c.A, symbol, 1)
                    : g.Kind == "props" ? AddProp(c.A, symbol, number) : AddFusion(c.A, symbol, number);
                JsonObject sent = (JsonObject)item.DeepClone();
                if (g.Kind == "props" || g.Kind == "fusions") sent["count"] = number;
                ((JsonArray)info[g.Kind]).Add(sent);
            }
            return Ok(new JsonObject { ["goodsInfo"] = info, ["soulStone"] = c.A.P.soulStone });
        }

        // ---------- pushes ----------

        /// <summary>
        /// State changes of a push before it is sent: onDeityPower {deityPower: gain} adds stamina (capped),
        /// onSoulForce {soulForce: gain} adds soul force, onMail adds the mail (mailId and status filled in),
        /// onChat keeps the message for the chat history, onXianMei / onFightReport / onFriendInvite set the badges.
        /// </summary>
        internal void ApplyPush(string account, string route, JsonNode data)
        {
            List<Account> targets = account == "*" ? server.SessionsOf("*").Select(s => Find(s.Account)).Where(a => a != null).Distinct().ToList()
                : Find(account) is Account one ? new List<Account> { one } : new List<Account>();
            JsonObject o = data as JsonObject;
            if (route == "onChat" && o != null)
            {
                chatLog.Add((JsonObject)o.DeepClone());
            }
            foreach (Account a in targets)
            {
                switch (route)
                {
                    case "onDeityPower":
                        a.P.remainderDP = Math.Min(a.P.deityPower, a.P.remainderDP + (o == null ? 0 : I(o, "deityPower")));
                        break;
                    case "onSoulForce":
                        a.P.soulForce = Math.Min(SoulForceMax(), a.P.soulForce + (o == null ? 0 : I(o, "soulForce")));
                        break;
                    case "onMail":
                        if (o == null) break;
                        if (o["mailId"] == null) o["mailId"] = nextMailId++;
                        if (o["status"] == null) o["status"] = 0;
                        if (o["sendTime"] == null) o["sendTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        a.Mails.RemoveAll(m => (int)m["mailId"] == (int)o["mailId"]);
                        a.Mails.Add((JsonObject)o.DeepClone());
                        break;
                    case "onXianMei":
                        if (data is JsonValue xv && xv.TryGetValue(out bool on) && on) a.P.activityStatus = 1;
                        break;
                    case "onFightReport":
                        a.HasNewFightReport = 1;
                        break;
                    case "onFriendInvite":
                        a.HasInvitee = 1;
                        break;
                }
            }
        }

        /// <summary>A mail as the client's Messages reads it; added to the mailbox and pushed (onMail) if the player is online.</summary>
        public JsonObject SendMail(string account, string title, string content)
        {
            server.Push(account, "onMail", new JsonObject { ["title"] = title, ["content"] = content, ["sender"] = "系统" });
            lock (this) { return Find(account)?.Mails.LastOrDefault(); }
        }

        private static JsonObject NewMail(int id, string title, string content)
        {
            return new JsonObject
            {
                ["mailId"] = id, ["status"] = 0, ["title"] = title, ["content"] = content, ["sender"] = "系统",
                ["sendTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
            };
        }
    }
}
