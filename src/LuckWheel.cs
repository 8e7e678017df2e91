/*
 * Luck wheel data: configuration rows filled from SQLite query rows through GameData, and an award
 * payload of per-entry rewards plus currency totals. It also has a comparer that orders
 * configuration rows by ascending sequence.
 */
using System.Collections.Generic;

/// <summary>
/// Wraps a bare status code.
/// </summary>
public class SingleStatus
{
    public int status { get; set; }
}

public class LuckWheelData : GameData
{
    public int id
    {
        get;
        set;
    }

    public int symbol
    {
        get;
        set;
    }

    public int type
    {
        get;
        set;
    }

    public int count
    {
        get;
        set;
    }

    public int sequence
    {
        get;
        set;
    }

    /// <summary>
    /// Returns a new empty LuckWheelData on each call, so rows of this type can be created without
    /// a concrete constructor call.
    /// </summary>
    public override GameData GetDataType()
    {
        return new LuckWheelData();
    }

    /// <summary>
    /// Fills each of the five integer properties from the query column of the same name.
    /// </summary>
    public override void SetValue(SQLiteQuery qr)
    {
        id = GetInteger(qr, "id");

        symbol = GetInteger(qr, "symbol");

        type = GetInteger(qr, "type");

        count = GetInteger(qr, "count");

        sequence = GetInteger(qr, "sequence");
    }
}
/// <summary>
/// One award entry. Card, expCards and sutra are reference properties that stay null unless set, so
/// readers must check each one.
/// </summary>
public class LuckWheelAwardOne
{
    public int id { get; set; }
    public Card card { get; set; }
    public ExpCardData expCards { get; set; }
    public Sutra sutra { get; set; }
}

public class LuckWheelAward
{
    public List<LuckWheelAwardOne> backObj { get; set; }

    public int status { get; set; }
    public int soulStone { get; set; }
    public int soulPower { get; set; }
}

public class LuckWheelDataComparer : IComparer<LuckWheelData>
{
    /// <summary>
    /// Ascending by sequence with no second key. For example, 2 vs 5 gives -1, 5 vs 2 gives 1, and
    /// equal sequences reach the inner branch and return 0.
    /// </summary>
    public int Compare(LuckWheelData m, LuckWheelData n)
    {
        if (m.sequence < n.sequence)
        {
            return -1;
        }

        if (m.sequence == n.sequence)
        {
            if (m.sequence < n.sequence)
                return -1;
            else
                return 0;
        }
        return 1;
    }
}
