/*
 * Describes one battle array entry: a card in a slot with weapon, armor and two assist ids. It
 * also provides a comparer that sorts such entries by slot.
 */
using System.Collections.Generic;

public class BattleArrayItem
{
    public int battleArrayId
    {
        get;
        set;
    }

    public int playerId
    {
        get;
        set;
    }

    public int slotNo
    {
        get;
        set;
    }

    public int cardId
    {
        get;
        set;
    }

    public int weapon
    {
        get;
        set;
    }

    public int armor
    {
        get;
        set;
    }

    public int assist1
    {
        get;
        set;
    }

    public int assist2
    {
        get;
        set;
    }
}

public class CompareBattleArray : IComparer<BattleArrayItem>
{
    /// <summary>
    /// Orders by slotNo ascending. For example, slots 4 and 2 give 1, so slot 2 sorts first; equal
    /// slots give 0. Both items must be non-null.
    /// </summary>
    public int Compare(BattleArrayItem s1, BattleArrayItem s2)
    {
        if (s1.slotNo == s2.slotNo)
        {
            return 0;
        }
        if (s1.slotNo < s2.slotNo)
        {
            return -1;
        }
        return 1;
    }
}
