/*
 * Holds a flag, a BattleData process and one opponent, and can return that opponent as a list.
 */
using System.Collections.Generic;

public class MTZZBattle
{
    public MTZZBattle()
    {
    }

    public int flag
    {
        get;
        set;
    }

    public BattleData process
    {
        get;
        set;
    }

    public DuplicateMonsterData opponent
    {
        get;
        set;
    }

    /// <summary>
    /// Builds a new list on each call, left empty when opponent is null, so callers never get null.
    /// </summary>
    public List<DuplicateMonsterData> getMonsterList()
    {
        List<DuplicateMonsterData> list = new List<DuplicateMonsterData>();
        if (this.opponent != null)
        {
            list.Add(this.opponent);
        }
        return list;
    }
}
