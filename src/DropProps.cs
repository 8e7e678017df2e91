/*
 * Adds display fields to prop data and defines two comparers that put higher-quality props first.
 * One comparer reads quality from Prop directly; the other looks each PropData symbol up in SQLite
 * first.
 */
using System.Collections.Generic;

public class DropPropData : PropData
{
    public string name { get; set; }

    public int mark { get; set; }

    public int quality { get; set; }
}


/// <summary>
/// Orders props by quality, highest first, then by name.
/// </summary>
public class PropCompare : IComparer<Prop>
{
    public int Compare(Prop m, Prop n)
    {
        if (m.quality > n.quality)
        {
            return -1;
        }

        if (m.quality == n.quality)
        {
            // With equal quality, names compare by ordinal character codes rather than culture
            // rules. The equality check returns the same 0 that CompareOrdinal would give.
            if (m.name == n.name)
                return 0;
            return string.CompareOrdinal(m.name, n.name);
        }

        return 1;
    }
}

/// <summary>
/// Resolves each symbol to its Prop through SQLiteDataManager on every comparison, then orders by
/// quality with higher first.
/// </summary>
public class PropDataCompare : IComparer<PropData>
{
    public int Compare(PropData m, PropData n)
    {
        Prop propM = SQLiteDataManager.GetInstance().GetPropBySymbol(m.symbol);
        Prop propN = SQLiteDataManager.GetInstance().GetPropBySymbol(n.symbol);
        // If either lookup finds nothing, it logs both symbols and returns -1.
        if (propM == null || propN == null)
        {
            GLogger.LogError("Comparer is error " + m.symbol + "  " + n.symbol);
            return -1;
        }
        if (propM.quality > propN.quality)
        {
            return -1;
        }

        if (propM.quality == propN.quality)
        {
            // Equal quality orders by ascending type through subtraction. For example, types 3 and
            // 5 give -2, so type 3 sorts first.
            return propM.type - propN.type;
        }

        return 1;
    }
}
