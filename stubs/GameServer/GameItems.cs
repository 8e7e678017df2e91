// Game server stand-in: new players and their starting kit, bag items built from the config database,
// and the activity and ban-stage routes (ActivityDataReq, BanDataReq).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;

namespace GameServer
{
    public partial class Game
    {
        // Config tables that hold the items (see Resources/config.sql); each keyed by its symbol column.
        private const string CardTable = "card", SutraTable = "sutra", PropTable = "props", FusionTable = "fusion", FormationTable = "formation";

        private class Goods
        {
            public string Kind;
            public int Price;
        }

        /// <summary>An account with a fresh player: empty nickname (the nickname step runs), guide 1, a few cards, sutras,
        /// props, a pill and a fusion from the config database, a lineup and a formation, and a welcome mail.</summary>
        private Account NewAccount(string name, string platform)
        {
            Account a = new Account { Name = name, Platform = platform, Password = "" };
            a.P.playerId = nextPlayerId++;
            a.P.userId = name;
            a.FreeDrawAt = DateTime.Now.AddMinutes(10);
            accounts[name] = a;

            List<int> cards = Symbols(CardTable).Take(3).ToList();
            List<int> sutras = Symbols(SutraTable).Take(2).ToList();
            List<int> props = Symbols(PropTable).Take(2).ToList();
            List<int> fusions = Symbols(FusionTable).Take(1).ToList();
            foreach (int s in cards) AddCard(a, s, 1);
            foreach (int s in sutras) AddSutra(a, s, 1);
            foreach (int s in props) AddProp(a, s, 5);
            foreach (int s in fusions) AddFusion(a, s, 3);
            if (props.Count > 0) a.Pills.Add(new JsonObject { ["propsSymbol"] = props[0], ["slotNo"] = 1 });

            int form = Symbols(FormationTable).FirstOrDefault();
            a.P.lastForm = form == 0 ? 1 : form;
            a.Forms.Add(new JsonObject
            {
                ["symbol"] = a.P.lastForm, ["type"] = 1, ["level"] = 1,
                ["pos1"] = 1, ["pos2"] = 2, ["pos3"] = 3, ["pos4"] = 4, ["pos5"] = 5, ["pos6"] = 6
            });
            for (int slot = 1; slot <= 6; slot++)
            {
                JsonObject card = slot <= 2 && slot <= a.Cards.Count ? a.Cards[slot - 1] : null;
                JsonObject weapon = slot == 1 ? a.Sutras.FirstOrDefault() : null;
                if (card != null) card["isInBattleArray"] = 1;
                if (weapon != null) weapon["isInBattleArray"] = true;
                a.Lineup.Add(new JsonObject
                {
                    ["battleArrayId"] = nextItemId++, ["playerId"] = a.P.playerId, ["slotNo"] = slot,
                    ["cardId"] = card == null ? 0 : (int)card["cardId"], ["weapon"] = weapon == null ? 0 : (int)weapon["sutraId"],
                    ["armor"] = 0, ["assist1"] = 0, ["assist2"] = 0
                });
            }
            a.Mails.Add(NewMail(nextMailId++, "欢迎", "欢迎来到仙界，" + name));
            UpdateFightPower(a);
            return a;
        }

        private List<int> Symbols(string table)
        {
            return cfg.Rows(table).Select(r => ConfigDb.Int(r, "symbol")).Where(s => s > 0).OrderBy(s => s).ToList();
        }

        private Goods FindGoods(int symbol)
        {
            foreach ((string kind, string table) in new[] { ("cards", CardTable), ("sutras", SutraTable), ("props", PropTable), ("fusions", FusionTable) })
            {
                Dictionary<string, object> row = cfg.Row(table, "symbol", symbol);
                if (row != null)
                {
                    int price = ConfigDb.Int(row, "price");
                    return new Goods { Kind = kind, Price = price > 0 ? price : 10 * Math.Max(1, ConfigDb.Int(row, "quality")) };
                }
            }
            return null;
        }

        /// <summary>A new card in the bag (the client's Card): config stats grown by level.</summary>
        private JsonObject AddCard(Account a, int symbol, int level)
        {
            Dictionary<string, object> r = cfg.Row(CardTable, "symbol", symbol);
            double grow = 1 + 0.1 * (level - 1);
            JsonObject card = new JsonObject
            {
                ["cardId"] = nextItemId++, ["symbol"] = symbol, ["name"] = ConfigDb.Str(r, "name"), ["level"] = level,
                ["quality"] = ConfigDb.Int(r, "quality", 1), ["vocation"] = ConfigDb.Int(r, "vocation", 1),
                ["blood"] = (int)(ConfigDb.Int(r, "blood", 100) * grow), ["atk"] = (int)(ConfigDb.Int(r, "atk", 20) * grow),
                ["phyDef"] = (int)(ConfigDb.Int(r, "phyDef", 10) * grow), ["magicDef"] = (int)(ConfigDb.Int(r, "magicDef", 10) * grow),
                ["critRate"] = ConfigDb.Dbl(r, "critRate"), ["critMultiple"] = ConfigDb.Int(r, "critMultiple"),
                ["opposeCrit"] = ConfigDb.Int(r, "opposeCrit"), ["source"] = ConfigDb.Str(r, "source"),
                ["normalSkillName"] = ConfigDb.Str(r, "normalSkillName"), ["normalSkillDescription"] = ConfigDb.Str(r, "normalSkillDescription"),
                ["majorSkillName"] = ConfigDb.Str(r, "majorSkillName"), ["majorSkillDescription"] = ConfigDb.Str(r, "majorSkillDescription"),
                ["specialSkill"] = ConfigDb.Int(r, "specialSkill"), ["mark"] = ConfigDb.Int(r, "mark", symbol), ["isInBattleArray"] = 0
            };
            a.Cards.Add(card);
            a.CardHistory.Add(symbol);
            return card;
        }

        /// <summary>A new sutra in the bag (the client's Sutra); part lists the slots it fits (1 weapon, 2 armor, 3 assist).</summary>
        private JsonObject AddSutra(Account a, int symbol, int level)
        {
            Dictionary<string, object> r = cfg.Row(SutraTable, "symbol", symbol);
            int type = ConfigDb.Int(r, "type", ConfigDb.Int(r, "part", 1));
            JsonObject sutra = new JsonObject
            {
                ["sutraId"] = nextItemId++, ["symbol"] = symbol, ["name"] = ConfigDb.Str(r, "name"), ["level"] = level,
                ["quality"] = ConfigDb.Int(r, "quality", 1), ["type"] = type, ["part"] = new JsonArray((JsonNode)type),
                ["blood"] = ConfigDb.Int(r, "blood"), ["atk"] = ConfigDb.Int(r, "atk"), ["phyDef"] = ConfigDb.Int(r, "phyDef"),
                ["magicDef"] = ConfigDb.Int(r, "magicDef"), ["critRate"] = ConfigDb.Dbl(r, "critRate"),
                ["critMultiple"] = ConfigDb.Int(r, "critMultiple"), ["opposeCrit"] = ConfigDb.Int(r, "opposeCrit"),
                ["isInBattleArray"] = false,
                ["SutraBaseData"] = new JsonObject
                {
                    ["name"] = ConfigDb.Str(r, "name"), ["source"] = ConfigDb.Str(r, "source"), ["description"] = ConfigDb.Str(r, "description")
                }
            };
            a.Sutras.Add(sutra);
            a.SutraHistory.Add(symbol);
            return sutra;
        }

        /// <summary>Adds count of a prop (one bag entry per symbol); returns the entry.</summary>
        private JsonObject AddProp(Account a, int symbol, int count)
        {
            JsonObject prop = a.Props.FirstOrDefault(p => (int)p["symbol"] == symbol);
            if (prop == null)
            {
                Dictionary<string, object> r = cfg.Row(PropTable, "symbol", symbol);
                prop = new JsonObject
                {
                    ["symbol"] = symbol, ["name"] = ConfigDb.Str(r, "name"), ["quality"] = ConfigDb.Int(r, "quality", 1),
                    ["type"] = ConfigDb.Int(r, "type"), ["count"] = 0
                };
                a.Props.Add(prop);
            }
            prop["count"] = (int)prop["count"] + count;
            return prop;
        }

        private JsonObject AddFusion(Account a, int symbol, int count)
        {
            JsonObject f = a.Fusions.FirstOrDefault(p => (int)p["symbol"] == symbol);
            if (f == null)
            {
                f = new JsonObject { ["symbol"] = symbol, ["count"] = 0 };
                a.Fusions.Add(f);
            }
            f["count"] = (int)f["count"] + count;
            return f;
        }

        /// <summary>The guide step that ends the tutorial fight takes back a lent card: a guide row naming a card
        /// symbol in deleteCard (if the config has that column) removes the player's first card of that symbol.</summary>
        private int GuideTakesCard(Account a, int guideId)
        {
            int symbol = ConfigDb.Int(cfg.Row("guide", "guideId", guideId), "deleteCard");
            JsonObject card = symbol > 0 ? a.Cards.FirstOrDefault(c => (int)c["symbol"] == symbol) : null;
            if (card == null) return 0;
            int cardId = (int)card["cardId"];
            a.Cards.Remove(card);
            foreach (JsonObject item in a.Lineup.Where(i => (int)i["cardId"] == cardId)) item["cardId"] = 0;
            return cardId;
        }

        private void UpdateFightPower(Account a)
        {
            HashSet<int> inLineup = new HashSet<int>(a.Lineup.Select(i => (int)i["cardId"]));
            a.P.fightingPower = a.Cards.Where(c => inLineup.Contains((int)c["cardId"]))
                .Sum(c => (int)c["blood"] / 5 + (int)c["atk"] + (int)c["phyDef"] + (int)c["magicDef"]);
        }

        // ---------- activities (ActivityDataReq) ----------

        private class ActivityDef
        {
            public int id, type, times, minLevel;
            public string name, description;
        }

        private readonly List<ActivityDef> activities = new List<ActivityDef>
        {
            new ActivityDef { id = 1, type = 1, times = 3, minLevel = 1, name = "仙缘奇遇", description = "每日三次，回答仙人可得灵石" },
            new ActivityDef { id = 2, type = 2, times = 5, minLevel = 1, name = "降妖伏魔", description = "挑战妖兽，拾取灵力" },
            new ActivityDef { id = 3, type = 3, times = 2, minLevel = 1, name = "封印法宝", description = "破除封印，领取法宝礼包" },
        };

        private ActivityDef Activity(Ctx c, out int left)
        {
            ActivityDef d = activities.Find(x => x.id == I(c.B, "activityId"));
            left = d == null ? 0 : c.A.ActivityTimes.TryGetValue(d.id, out int t) ? t : d.times;
            return d;
        }

        /// <summary>getActivityProcess {playerId, activityId}: ActivityData with the times left.</summary>
        private JsonNode GetActivity(Ctx c)
        {
            ActivityDef d = Activity(c, out int left);
            if (d == null) return Fail(500, "no activity " + I(c.B, "activityId"));
            return Ok(new JsonObject
            {
                ["type"] = d.type, ["name"] = d.name, ["description"] = d.description, ["times"] = left, ["minLevel"] = d.minLevel
            });
        }

        /// <summary>replyActivity {playerId, activityId, replyCode}: replyCode 1 takes the gift (10 stones a level, one time used),
        /// any other code declines. ActivityGiveStoneGet {getStone, soulStone, times}.</summary>
        private JsonNode ReplyActivity(Ctx c)
        {
            ActivityDef d = Activity(c, out int left);
            if (d == null) return Fail(500, "no activity " + I(c.B, "activityId"));
            int gain = 0;
            if (I(c.B, "replyCode") == 1)
            {
                if (left <= 0) return Fail(500, "no times left", new JsonObject { ["times"] = 0 });
                gain = 10 * c.A.P.level;
                c.A.P.soulStone += gain;
                c.A.ActivityTimes[d.id] = --left;
            }
            return Ok(new JsonObject { ["getStone"] = gain, ["soulStone"] = c.A.P.soulStone, ["times"] = left });
        }

        /// <summary>enterActivityInstance {playerId, activityId, instanceSymbol}: PressInstanceData for that stage.</summary>
        private JsonNode EnterActivityInstance(Ctx c)
        {
            ActivityDef d = Activity(c, out int left);
            if (d == null) return Fail(500, "no activity " + I(c.B, "activityId"));
            int symbol = I(c.B, "instanceSymbol");
            return Ok(new JsonObject
            {
                ["symbol"] = symbol, ["name"] = d.name + " " + symbol, ["type"] = d.type, ["single"] = 0, ["mark"] = 0,
                ["level"] = c.A.P.level, ["times"] = left, ["consumeDP"] = 5, ["monsterGroups"] = new JsonArray(), ["statues"] = left > 0 ? 0 : 1
            });
        }

        /// <summary>buyActivityTimes {playerId, activityId}: one more time for ActivityTimesCost stones; BuyActivityNumData {soulStone, times}.</summary>
        private JsonNode BuyActivityTimes(Ctx c)
        {
            ActivityDef d = Activity(c, out int left);
            if (d == null) return Fail(500, "no activity " + I(c.B, "activityId"));
            if (c.A.P.soulStone < ActivityTimesCost)
            {
                return Fail(500, "not enough soul stones", new JsonObject { ["soulStone"] = c.A.P.soulStone, ["times"] = left });
            }
            c.A.P.soulStone -= ActivityTimesCost;
            c.A.ActivityTimes[d.id] = ++left;
            return Ok(new JsonObject { ["soulStone"] = c.A.P.soulStone, ["times"] = left });
        }

        /// <summary>enterActivityMTZZ {playerId, activityId}: uses a time; every third try is a false alarm, the others
        /// pick up 100 soul power a level. MTZZResultData {wallet {pickUpSoulPower, soulPower}} or {falseAlarm {dialog}}.</summary>
        private JsonNode EnterActivityMTZZ(Ctx c)
        {
            ActivityDef d = Activity(c, out int left);
            if (d == null) return Fail(500, "no activity " + I(c.B, "activityId"));
            if (left <= 0) return Fail(500, "no times left");
            c.A.ActivityTimes[d.id] = --left;
            int used = d.times - left;
            if (used % 3 == 0)
            {
                return Ok(new JsonObject { ["falseAlarm"] = new JsonObject { ["dialog"] = "虚惊一场，什么也没有发现。" } });
            }
            int pick = 100 * c.A.P.level;
            c.A.P.soulPower += pick;
            return Ok(new JsonObject { ["wallet"] = new JsonObject { ["pickUpSoulPower"] = pick, ["soulPower"] = c.A.P.soulPower } });
        }

        // ---------- ban stages (BanDataReq) ----------

        private static string BanKey(JsonObject b)
        {
            return I(b, "areaSymbol") + ":" + I(b, "minGameSymbol");
        }

        /// <summary>settleAccountBan, two forms. Stage: {playerId, areaSymbol, minGameSymbol, level}: prize 100 a level
        /// (doubled once the stage's seal is destroyed) in soul power, highLevel the best level so far.
        /// Activity: {playerId, activityId, banSchedule, isWin}: a win pays 100 soul power and 1 stone per schedule step.
        /// AwardfuWen {settleAmount {prize, finalPrize}, soulPower, soulStone, highLevel}.</summary>
        private JsonNode SettleAccountBan(Ctx c)
        {
            int prize, finalPrize, high;
            if (c.B["activityId"] != null)
            {
                bool win = I(c.B, "isWin") != 0;
                int schedule = I(c.B, "banSchedule");
                string key = "activity:" + I(c.B, "activityId");
                prize = win ? 100 * schedule : 0;
                finalPrize = prize;
                c.A.P.soulStone += win ? schedule : 0;
                high = c.A.BanBest[key] = Math.Max(c.A.BanBest.GetValueOrDefault(key), win ? schedule : 0);
            }
            else
            {
                int level = I(c.B, "level");
                string key = BanKey(c.B);
                prize = 100 * level;
                finalPrize = c.A.BanDestroyed.Contains(key) ? prize * 2 : prize;
                high = c.A.BanBest[key] = Math.Max(c.A.BanBest.GetValueOrDefault(key), level);
            }
            c.A.P.soulPower += finalPrize;
            return Ok(new JsonObject
            {
                ["settleAmount"] = new JsonObject { ["prize"] = prize, ["finalPrize"] = finalPrize },
                ["soulPower"] = c.A.P.soulPower, ["soulStone"] = c.A.P.soulStone, ["highLevel"] = high
            });
        }

        /// <summary>destroyBan {playerId, areaSymbol, minGameSymbol}: 1 when the seal is destroyed now, 0 when it already was.</summary>
        private JsonNode DestroyBan(Ctx c)
        {
            return Ok(c.A.BanDestroyed.Add(BanKey(c.B)) ? 1 : 0);
        }

        /// <summary>recoverBan {playerId, areaSymbol, minGameSymbol}: a destroyed seal gives its sutra (the first config sutra
        /// of the stage's rank) and is set again. GiftStatusData {status 1 given / 0 nothing to recover, sutras}.</summary>
        private JsonNode RecoverBan(Ctx c)
        {
            JsonArray got = new JsonArray();
            int status = c.A.BanDestroyed.Remove(BanKey(c.B)) ? 1 : 0;
            if (status == 1)
            {
                List<int> sutras = Symbols(SutraTable);
                if (sutras.Count > 0) got.Add(AddSutra(c.A, sutras[Math.Abs(I(c.B, "minGameSymbol")) % sutras.Count], 1).DeepClone());
            }
            return Ok(new JsonObject { ["status"] = status, ["sutras"] = got });
        }
    }
}
