using System;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Holds the config tables read from the local database and answers lookups on them. Each lookup
/// gives the shared row (or null when there is none), so a caller that changes it changes it for
/// everyone.
/// </summary>
public class SQLiteDataManager
{
    private static SQLiteDataManager instance;

    public static SQLiteDataManager GetInstance()
    {
        if (instance == null)
        {
            instance = new SQLiteDataManager();
        }
        return instance;
    }

    private Dictionary<int, CardBaseData> cards = new Dictionary<int, CardBaseData>();
    private Dictionary<int, Skill> skills = new Dictionary<int, Skill>();
    private Dictionary<int, Prop> props = new Dictionary<int, Prop>();
    private List<Prop> propList = new List<Prop>();
    private Dictionary<int, Formation> formations = new Dictionary<int, Formation>();
    private List<FormationUpgrade> formationUpgrades = new List<FormationUpgrade>();
    private Dictionary<int, Buff> buffs = new Dictionary<int, Buff>();
    private Dictionary<int, SpriteSkillData> spriteSkills = new Dictionary<int, SpriteSkillData>();
    private Dictionary<int, Fusion> fusions = new Dictionary<int, Fusion>();
    private Dictionary<int, GuideData> guides = new Dictionary<int, GuideData>();
    private Dictionary<int, StoryItem> storyItems = new Dictionary<int, StoryItem>();
    private Dictionary<int, NameLib> nameLibs = new Dictionary<int, NameLib>();
    private Dictionary<int, KeyWordsFilter> keyWords = new Dictionary<int, KeyWordsFilter>();
    private List<SmallGame> smallGames = new List<SmallGame>();
    private List<miniGameMap> miniGameMaps = new List<miniGameMap>();
    private Dictionary<int, Constants> constants = new Dictionary<int, Constants>();

    /// <summary>
    /// Reads every table at the call itself, before the coroutine is stepped, so the tables are
    /// ready when SQLiteDataInit enables the login screen. Calling it again reloads them.
    /// </summary>
    public IEnumerator initDbData()
    {
        GLogger.Log("SQLiteDataManager initDbData");
        cards = ByKey(Load(new CardBaseData(), "cardbasedata"), r => r.symbol);
        skills = ByKey(Load(new Skill(), "skill"), r => r.symbol);
        propList = Load(new Prop(), "prop");
        props = ByKey(propList, r => r.symbol);
        formations = ByKey(Load(new Formation(), "formation"), r => r.symbol);
        formationUpgrades = Load(new FormationUpgrade(), "formationupgrade");
        buffs = ByKey(Load(new Buff(), "buff"), r => r.symbol);
        spriteSkills = ByKey(Load(new SpriteSkillData(), "spriteskilldata"), r => r.symbol);
        fusions = ByKey(Load(new Fusion(), "fusion"), r => r.symbol);
        guides = ByKey(Load(new GuideData(), "guidedata"), r => r.guideId);
        storyItems = ByKey(Load(new StoryItem(), "storyitem"), r => r.plotAtomId);
        nameLibs = ByKey(Load(new NameLib(), "namelib"), r => r.symbol);
        keyWords = ByKey(Load(new KeyWordsFilter(), "keywordsfilter"), r => r.symbol);
        smallGames = Load(new SmallGame(), "smallgame");
        miniGameMaps = Load(new miniGameMap(), "minigamemap");
        constants = ByKey(Load(new Constants(), "constants"), r => r.ID);
        return Loaded();
    }

    private IEnumerator Loaded()
    {
        yield break;
    }

    private List<T> Load<T>(T gd, string tableName) where T : GameData
    {
        List<T> list = new List<T>();
        new SQLiteBaseDBManager<T>(gd, list, tableName).GetDataFromDB();
        GLogger.Log("table " + tableName + " rows " + list.Count);
        return list;
    }

    /// <summary>
    /// The first row wins when a key repeats.
    /// </summary>
    private static Dictionary<int, T> ByKey<T>(List<T> list, Func<T, int> key)
    {
        Dictionary<int, T> result = new Dictionary<int, T>();
        foreach (T row in list)
        {
            int k = key(row);
            if (!result.ContainsKey(k))
            {
                result.Add(k, row);
            }
        }
        return result;
    }

    private static T Find<T>(Dictionary<int, T> map, int key) where T : class
    {
        T row;
        map.TryGetValue(key, out row);
        return row;
    }

    public CardBaseData GetCardBySymbol(int symbol)
    {
        return Find(cards, symbol);
    }

    public Skill GetSkillById(int symbol)
    {
        return Find(skills, symbol);
    }

    public Prop GetPropBySymbol(int symbol)
    {
        return Find(props, symbol);
    }

    /// <summary>
    /// The first prop whose typeValue matches, such as the skill book for a skill's mark.
    /// </summary>
    public Prop GetPropByTypeValue(int typeValue)
    {
        return propList.Find(p => p.typeValue == typeValue);
    }

    public Formation GetFormation(int symbol)
    {
        return Find(formations, symbol);
    }

    public FormationUpgrade GetFormationUpgrade(int symbol, int level)
    {
        return formationUpgrades.Find(f => f.symbol == symbol && f.level == level);
    }

    public Buff GetBuffBySymbol(int symbol)
    {
        return Find(buffs, symbol);
    }

    public SpriteSkillData GetSpriteSkillData(int symbol)
    {
        return Find(spriteSkills, symbol);
    }

    public Fusion GetFusionBySymbol(int symbol)
    {
        return Find(fusions, symbol);
    }

    public GuideData GetGuideData(int guideId)
    {
        return Find(guides, guideId);
    }

    public StoryItem GetStoryItem(int plotAtomId)
    {
        return Find(storyItems, plotAtomId);
    }

    public NameLib GetNameLib(int symbol)
    {
        return Find(nameLibs, symbol);
    }

    public KeyWordsFilter GetKeyWords(int symbol)
    {
        return Find(keyWords, symbol);
    }

    /// <summary>
    /// The mini-game row of this game type (SmallGameType) whose gameLevel list ("1" or "1_2")
    /// holds the stage.
    /// </summary>
    public SmallGame getSmallGameData(int gameType, int level)
    {
        string stage = level.ToString();
        return smallGames.Find(g => g.gameType == gameType && g.gameLevel != null
            && Array.IndexOf(g.gameLevel.Split('_'), stage) >= 0);
    }

    /// <summary>
    /// The map string of the stage (miniGameMap symbol) of this game type; empty when there is
    /// none.
    /// </summary>
    public string GetMiniGameMap(int type, int level)
    {
        miniGameMap m = miniGameMaps.Find(r => r.type == type && r.symbol == level);
        if (m == null || m.map == null)
        {
            GLogger.LogError("mini game map not found: type " + type + " level " + level);
            return string.Empty;
        }
        return m.map;
    }

    /// <summary>
    /// The index-th number (from 1) of the constant's fieldValue, whose numbers are joined by '_';
    /// a single number is index 1. 0 when the constant or the number is missing.
    /// </summary>
    public int GetConstInt(int id, int index)
    {
        Constants c = Find(constants, id);
        if (c == null || c.fieldValue == null)
        {
            GLogger.LogError("constant not found: " + id);
            return 0;
        }
        string[] values = c.fieldValue.Split('_');
        int result;
        if (index < 1 || index > values.Length || !int.TryParse(values[index - 1].Trim(), out result))
        {
            GLogger.LogError("constant " + id + " has no int at " + index);
            return 0;
        }
        return result;
    }
}
