// Game server stand-in: new players and their starting kit, bag items built from the config database,
// the activity and ban-stage routes (ActivityDataReq, BanDataReq) and the Midas touch.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;

namespace GameServer
{
    public partial class Game
    {
        /// <summary>The sutras (the config database has no sutra table: their base data comes with each sutra).
        /// part: 1 weapon, 2 armor, 3 assist.</summary>
        public static readonly JsonObject[] SutraCatalog =
        {
            new JsonObject { ["symbol"] = 6001, ["name"] = "青锋剑", ["quality"] = 2, ["part"] = 1, ["atk"] = 40, ["description"] = "青云山弟子的佩剑。", ["source"] = "新手礼包" },
            new JsonObject { ["symbol"] = 6002, ["name"] = "玄武甲", ["quality"] = 2, ["part"] = 2, ["phyDef"] = 40, ["magicDef"] = 20, ["description"] = "以玄武背甲炼成的护甲。", ["source"] = "新手礼包" },
            new JsonObject { ["symbol"] = 6003, ["name"] = "聚灵珠", ["quality"] = 3, ["part"] = 3, ["blood"] = 200, ["critRate"] = 2, ["description"] = "可聚天地灵气的宝珠。", ["source"] = "封印法宝" },
        };

        private class Goods { public string Kind; public int Price; }

        /// <summary>An account with a fresh player: empty nickname (the nickname step runs), guide 1, stamina and soul force
        /// below their caps (the countdowns run), cards 101-103, sutras 6001-6002, props, a pill, a fusion, the first sprite skill,
        /// formation 1 with a lineup (card 1 with the sword in slot 1, card 2 in slot 2), and a welcome mail.</summary>
        private Account NewAccount(string name, string platform)
        {
            Account a = new Account { Name = name, Platform = platform, Password = "" };
            a.P.playerId = nextPlayerId++;
            a.P.userId = name;
            a.P.remainderDP = 80;
            a.P.soulForce = 50;
            a.FreeDrawAt = DateTime.Now.AddMinutes(10);
            accounts[name] = a;

            foreach (int s in Symbols("cardbasedata").Take(3)) AddCard(a, s, 1);
            foreach (JsonObject s in SutraCatalog.Take(2)) AddSutra(a, (int)s["symbol"], 1);
            List<int> pills = cfg.Rows("prop", "type", 1).Select(r => ConfigDb.Int(r, "symbol")).OrderBy(x => x).ToList();
            foreach (int s in pills.Take(2)) AddProp(a, s, 5);
            foreach (int s in Symbols("prop").Where(x => !pills.Contains(x)).Take(1)) AddProp(a, s, 10);
            foreach (int s in Symbols("fusion").Take(1)) AddFusion(a, s, 3);
            a.SpriteSkills.AddRange(Symbols("spriteskilldata").Take(1));
            if (pills.Count > 0) a.Pills.Add(new JsonObject { ["propsSymbol"] = pills[0], ["slotNo"] = 1 });

            a.P.lastForm = Symbols("formation").DefaultIfEmpty(1).First();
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

        /// <summary>What a goods symbol sells: a card (cardbasedata), a prop, a fusion fragment or a sutra; 10 stones a quality.</summary>
        private Goods FindGoods(int symbol)
        {
            foreach ((string kind, string table) in new[] { ("cards", "cardbasedata"), ("props", "prop"), ("fusions", "fusion") })
            {
                Dictionary<string, object> row = cfg.Row(table, "symbol", symbol);
                if (row != null) return new Goods { Kind = kind, Price = 10 * Math.Max(1, ConfigDb.Int(row, "quality")) };
            }
            JsonObject sutra = SutraCatalog.FirstOrDefault(x => (int)x["symbol"] == symbol);
            return sutra == null ? null : new Goods { Kind = "sutras", Price = 10 * (int)sutra["quality"] };
        }

        /// <summary>A new card in the bag (the client's Card): name, quality, vocation and skills from cardbasedata and skill;
        /// stats grow with quality and level; mark (the art) is the symbol.</summary>
        private JsonObject AddCard(Account a, int symbol, int level)
        {
            Dictionary<string, object> r = cfg.Row("cardbasedata", "symbol", symbol);
            Dictionary<string, object> normal = cfg.Row("skill", "symbol", ConfigDb.Int(r, "normalSkill"));
            Dictionary<string, object> major = cfg.Row("skill", "symbol", ConfigDb.Int(r, "majorSkill"));
            int q = ConfigDb.Int(r, "quality", 1);
            double grow = 1 + 0.1 * (level - 1);
            JsonObject card = new JsonObject
            {
                ["cardId"] = nextItemId++, ["symbol"] = symbol, ["mark"] = symbol, ["name"] = ConfigDb.Str(r, "name"), ["level"] = level,
                ["quality"] = q, ["vocation"] = ConfigDb.Int(r, "vocation", 1), ["source"] = ConfigDb.Str(r, "source"),
                ["blood"] = (int)((300 + 100 * q) * grow), ["atk"] = (int)((40 + 20 * q) * grow),
                ["phyDef"] = (int)((20 + 10 * q) * grow), ["magicDef"] = (int)((20 + 10 * q) * grow),
                ["critRate"] = (double)q, ["critMultiple"] = 150, ["opposeCrit"] = 2 * q,
                ["normalSkillName"] = ConfigDb.Str(normal, "name"), ["normalSkillDescription"] = ConfigDb.Str(normal, "description"),
                ["majorSkillName"] = ConfigDb.Str(major, "name"), ["majorSkillDescription"] = ConfigDb.Str(major, "description"),
                ["specialSkill"] = ConfigDb.Int(r, "specialSkill"), ["isInBattleArray"] = 0
            };
            a.Cards.Add(card);
            a.CardHistory.Add(symbol);
            return card;
        }

        /// <summary>A new sutra in the bag (the client's Sutra, with its SutraBaseData) from SutraCatalog; stats grow with level.</summary>
        private JsonObject AddSutra(Account a, int symbol, int level)
        {
            JsonObject d = SutraCatalog.First(x => (int)x["symbol"] == symbol);
            int Stat(string k) => d[k] == null ? 0 : (int)d[k] * (9 + level) / 10;
            JsonObject sutra = new JsonObject
            {
                ["sutraId"] = nextItemId++, ["symbol"] = symbol, ["name"] = (string)d["name"], ["level"] = level,
                ["quality"] = (int)d["quality"], ["part"] = new JsonArray((JsonNode)(int)d["part"]),
                ["blood"] = Stat("blood"), ["atk"] = Stat("atk"), ["phyDef"] = Stat("phyDef"), ["magicDef"] = Stat("magicDef"),
                ["critRate"] = (double)Stat("critRate"), ["critMultiple"] = 0, ["opposeCrit"] = 0, ["isInBattleArray"] = false,
                ["source"] = (string)d["source"], ["description"] = (string)d["description"],
                ["SutraBaseData"] = new JsonObject { ["name"] = (string)d["name"], ["source"] = (string)d["source"], ["description"] = (string)d["description"] }
            };
            a.Sutras.Add(sutra);
            a.SutraHistory.Add(symbol);
            return sutra;
        }

        /// <summary>Adds count of a prop (one bag entry per symbol, the client's PropData); returns the entry.</summary>
        private JsonObject AddProp(Account a, int symbol, int count)
        {
            JsonObject prop = a.Props.FirstOrDefault(p => (int)p["symbol"] == symbol);
            if (prop == null)
            {
                prop = new JsonObject { ["symbol"] = symbol, ["count"] = 0 };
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

        /// <summary>The soul-force cap: constant 9 of the config database (100 without it).</summary>
        private int SoulForceMax()
        {
            string v = ConfigDb.Str(cfg.Row("constants", "ID", 9), "fieldValue").Split('_')[0];
            return int.TryParse(v, out int max) ? max : 100;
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

        /// <summary>Runs an activity route with the activity named by activityId and its times left (code 500 for an unknown id).</summary>
        private Func<Ctx, JsonNode> Act(Func<Ctx, ActivityDef, int, JsonNode> route)
        {
            return c =>
            {
                ActivityDef d = activities.Find(x => x.id == I(c.B, "activityId"));
                if (d == null) return Fail(500, "no activity " + I(c.B, "activityId"));
                return route(c, d, c.A.ActivityTimes.TryGetValue(d.id, out int t) ? t : d.times);
            };
        }

        /// <summary>getActivityProcess {playerId, activityId}: ActivityData with the times left.</summary>
        private JsonNode GetActivity(Ctx c, ActivityDef d, int left)
        {
            return Ok(new JsonObject
            {
                ["type"] = d.type, ["name"] = d.name, ["description"] = d.description, ["times"] = left, ["minLevel"] = d.minLevel
            });
        }

        /// <summary>replyActivity {playerId, activityId, replyCode}: replyCode 1 takes the gift (10 stones a level, one time used),
        /// any other code declines. ActivityGiveStoneGet {getStone, soulStone, times}.</summary>
        private JsonNode ReplyActivity(Ctx c, ActivityDef d, int left)
        {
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
        private JsonNode EnterActivityInstance(Ctx c, ActivityDef d, int left)
        {
            int symbol = I(c.B, "instanceSymbol");
            return Ok(new JsonObject
            {
                ["symbol"] = symbol, ["name"] = d.name + " " + symbol, ["type"] = d.type, ["single"] = 0, ["mark"] = 0,
                ["level"] = c.A.P.level, ["times"] = left, ["consumeDP"] = 5, ["monsterGroups"] = new JsonArray(), ["statues"] = left > 0 ? 0 : 1
            });
        }

        /// <summary>buyActivityTimes {playerId, activityId}: one more time for ActivityTimesCost stones; BuyActivityNumData {soulStone, times}.</summary>
        private JsonNode BuyActivityTimes(Ctx c, ActivityDef d, int left)
        {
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
        private JsonNode EnterActivityMTZZ(Ctx c, ActivityDef d, int left)
        {
            if (left <= 0) return Fail(500, "no times left");
            c.A.ActivityTimes[d.id] = --left;
            int used = c.A.ActivityUsed[d.id] = c.A.ActivityUsed.GetValueOrDefault(d.id) + 1;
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

        /// <summary>recoverBan {playerId, areaSymbol, minGameSymbol}: a destroyed seal gives the sutra it held (the assist
        /// sutra 6003) and is set again. GiftStatusData {status 1 given / 0 nothing to recover, sutras}.</summary>
        private JsonNode RecoverBan(Ctx c)
        {
            JsonArray got = new JsonArray();
            int status = c.A.BanDestroyed.Remove(BanKey(c.B)) ? 1 : 0;
            if (status == 1) got.Add(AddSutra(c.A, (int)SutraCatalog[SutraCatalog.Length - 1]["symbol"], 1).DeepClone());
            return Ok(new JsonObject { ["status"] = status, ["sutras"] = got });
        }

        // ---------- Midas touch (CGNetConst.ROUTE_MIDAS_TOUCH) ----------

        public int MidasTimes = 10;
        private readonly Dictionary<string, int> midasUsed = new Dictionary<string, int>();

        /// <summary>soulStoneExchangePower {playerId}: the n-th exchange costs 10·n stones and gives 1000 soul power a level,
        /// doubled (a strike) on every third. {getSoulPower, multiple, soulPower, soulStone, times (left), maxTimes};
        /// code 500 when the stones or the times run out.</summary>
        private JsonNode MidasTouch(Ctx c)
        {
            int used = midasUsed.GetValueOrDefault(c.A.Name);
            int cost = 10 * (used + 1);
            JsonObject state = new JsonObject { ["soulStone"] = c.A.P.soulStone, ["times"] = MidasTimes - used, ["maxTimes"] = MidasTimes };
            if (used >= MidasTimes) return Fail(500, "no times left", state);
            if (c.A.P.soulStone < cost) return Fail(500, "not enough soul stones", state);
            midasUsed[c.A.Name] = ++used;
            int multiple = used % 3 == 0 ? 2 : 1;
            int gain = 1000 * c.A.P.level * multiple;
            c.A.P.soulStone -= cost;
            c.A.P.soulPower += gain;
            return Ok(new JsonObject
            {
                ["getSoulPower"] = gain, ["multiple"] = multiple, ["soulPower"] = c.A.P.soulPower, ["soulStone"] = c.A.P.soulStone,
                ["times"] = MidasTimes - used, ["maxTimes"] = MidasTimes
            });
        }
    }
}
