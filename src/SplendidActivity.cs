/*
 * Data types for splendid activities. Two comparers sort award records and open-rule records by
 * ascending sequence. Purchase and claim records carry times, statuses and timestamps. Open-rule
 * records hold open, end and show times, and three GameData subclasses fill themselves column by
 * column from SQLite query rows.
 */
using System;
using System.Collections.Generic;

public class SplendidAwardDataCompare : IComparer<SplendidAwardData>
{
    /// <summary>
    /// Ascending by sequence. For example, 1 vs 4 gives -1 and 4 vs 1 gives 1. Equal sequences give
    /// 0, so the sort decides the order of ties.
    /// </summary>
    public int Compare(SplendidAwardData m, SplendidAwardData n)
    {
        if (m.sequence < n.sequence)
        {
            return -1;
        }

        if (m.sequence > n.sequence)
        {
            return 1;
        }

        return 0;
    }
}

/// <summary>
/// One purchase record: type, purchase time, status, the special activity id and a times count.
/// </summary>
public class SplendidBuyData
{
    public int type { get; set; }

    public DateTime buyTime { get; set; }

    public int status { get; set; }

    public int specialActivityId { get; set; }

    public int times { get; set; }
}

/// <summary>
/// One claim record: a times count, the claim time, a status and a type.
/// </summary>
public class SplendidGetRecordData
{
    public int times { get; set; }

    public DateTime getTime { get; set; }

    public int status { get; set; }

    public int type { get; set; }
}

/// <summary>
/// A configuration row with a day and its login gift and month card values.
/// </summary>
public class SplendidGiftData : GameData
{
    public int day
    {
        get;
        set;
    }

    public int loginGift
    {
        get;
        set;
    }

    public int monthCard
    {
        get;
        set;
    }

    /// <summary>
    /// Returns a new empty instance of the same type for each row to be filled.
    /// </summary>
    public override GameData GetDataType()
    {
        return new SplendidGiftData();
    }

    /// <summary>
    /// Reads the three integer columns named day, loginGift and monthCard.
    /// </summary>
    public override void SetValue(SQLiteQuery qr)
    {
        day = GetInteger(qr, "day");

        loginGift = GetInteger(qr, "loginGift");

        monthCard = GetInteger(qr, "monthCard");
    }
}

/// <summary>
/// A configuration row that maps a level to a gift symbol.
/// </summary>
public class SplendidLevelData : GameData
{
    public int level
    {
        get;
        set;
    }

    public int giftSymbol
    {
        get;
        set;
    }

    public override GameData GetDataType()
    {
        return new SplendidLevelData();
    }

    /// <summary>
    /// Reads the level and giftSymbol columns from the current query row.
    /// </summary>
    public override void SetValue(SQLiteQuery qr)
    {
        level = GetInteger(qr, "level");

        giftSymbol = GetInteger(qr, "giftSymbol");
    }
}



/// <summary>
/// An activity's open rule with its name, sequence, type, delete type, description, client display
/// flag and three timestamps. It is not a GameData type, so it has no SetValue.
/// </summary>
public class SplendidOpenRuleData
{
    public int id
    {
        get;
        set;
    }

    public string activityName { get; set; }

    public int sequence { get; set; }

    public int type { get; set; }

    public DateTime openTime { get; set; }
    public DateTime endTime { get; set; }
    public int deleteType { get; set; }
    public string descript { get; set; }
    public int showclient { get; set; }
    public DateTime showTime { get; set; }

    /// <summary>
    /// Returns openTime exactly as stored. The two getters below do the same for endTime and
    /// showTime.
    /// </summary>
    public DateTime GetOpenTime()
    {
        return openTime;
    }

    public DateTime GetEndTime()
    {
        return endTime;
    }

    public DateTime GetShowTime()
    {
        return showTime;
    }
}


public class SplendidOpenRuleCompare : IComparer<SplendidOpenRuleData>
{
    /// <summary>
    /// Same ordering as the award comparer above: ascending sequence, with 0 for ties.
    /// </summary>
    public int Compare(SplendidOpenRuleData m, SplendidOpenRuleData n)
    {
        if (m.sequence < n.sequence)
        {
            return -1;
        }

        if (m.sequence > n.sequence)
        {
            return 1;
        }

        return 0;
    }
}


/// <summary>
/// A configuration row of level plus three integer values.
/// </summary>
public class SplendidTreasureData : GameData
{
    public int level
    {
        get;
        set;
    }

    public int YaoChan
    {
        get;
        set;
    }

    public int JinYu
    {
        get;
        set;
    }

    public int FuKe
    {
        get;
        set;
    }

    public override GameData GetDataType()
    {
        return new SplendidTreasureData();
    }

    /// <summary>
    /// Reads level and three columns whose names use the same mixed casing as the properties.
    /// </summary>
    public override void SetValue(SQLiteQuery qr)
    {
        level = GetInteger(qr, "level");

        YaoChan = GetInteger(qr, "YaoChan");

        JinYu = GetInteger(qr, "JinYu");

        FuKe = GetInteger(qr, "FuKe");
    }
}
