using System.Collections.Generic;

/// <summary>
/// The player's prop bag: one PropData (symbol, count) per kind of prop owned. A kind takes one
/// grid however many are owned; name, type and quality come from the config row of the symbol.
/// </summary>
public class PropDataManager
{
    /// <summary>
    /// Prop type of the 招仙令 (card summon token); owning one lets the player draw a card.
    /// </summary>
    public const int PROP_TYPE_ZHAOXIANLING = 6;

    /// <summary>
    /// Grids of the prop bag.
    /// </summary>
    public const int PROP_GRID_TOTAL = 100;

    public PropDataManager()
    {
    }

    private static PropDataManager instance = null;
    public static PropDataManager GetInstance()
    {
        if (instance == null)
        {
            instance = new PropDataManager();
        }

        return instance;
    }

    private List<PropData> playerProps = new List<PropData>();

    /// <summary>
    /// Also drops the singleton, so the next GetInstance call builds an empty manager.
    /// </summary>
    public void ClearAll()
    {
        playerProps = new List<PropData>();
        instance = null;
    }

    /// <summary>
    /// The login bag. The caller's list is kept by reference; null is ignored.
    /// </summary>
    public void SetPackagProps(List<PropData> props)
    {
        if (props != null)
        {
            playerProps = props;
        }
    }

    /// <summary>
    /// Gains (e.g. bought in the market): a kind already owned gets the count added (3 owned plus
    /// 2 gives 5), a new kind is appended as a copy.
    /// </summary>
    public void AddPackagProps(List<PropData> props)
    {
        if (props == null)
        {
            return;
        }
        for (int i = 0; i < props.Count; i++)
        {
            PropData prop = props[i];
            if (prop == null)
            {
                continue;
            }
            PropData owned = playerProps.Find(obj => obj.symbol == prop.symbol);
            if (owned != null)
            {
                owned.count += prop.count;
            }
            else
            {
                PropData added = new PropData();
                added.symbol = prop.symbol;
                added.count = prop.count;
                playerProps.Add(added);
            }
        }
    }

    /// <summary>
    /// The bag sorted in place by PropDataCompare (config quality, highest first, then type).
    /// </summary>
    public List<PropData> GetPackageProps()
    {
        playerProps.Sort(new PropDataCompare());
        return playerProps;
    }

    /// <summary>
    /// Whether the bag holds at least one 招仙令 (a prop whose config row has type
    /// PROP_TYPE_ZHAOXIANLING).
    /// </summary>
    public bool CanGetCard()
    {
        for (int i = 0; i < playerProps.Count; i++)
        {
            if (playerProps[i].count <= 0)
            {
                continue;
            }
            Prop config = SQLiteDataManager.GetInstance().GetPropBySymbol(playerProps[i].symbol);
            if (config != null && config.type == PROP_TYPE_ZHAOXIANLING)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Free grids: PROP_GRID_TOTAL minus the kinds owned, never below 0.
    /// </summary>
    public int GetPropLeftHowManyGrid()
    {
        int left = PROP_GRID_TOTAL - playerProps.Count;
        return left > 0 ? left : 0;
    }
}
