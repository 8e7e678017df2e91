/*
 * Holds one row of symbol, openFunc, openLevel and description, and supplies SortByLevel to order
 * such rows by openLevel.
 */
using UnityEngine;

/// <summary>
/// 功能开放等级
/// </summary>
public class FunctionLevel : GameData
{
    public FunctionLevel()
    {
    }

    public int symbol { get; set; }
    public int openFunc { get; set; }
    public int openLevel { get; set; }
    public string description { get; set; }

    /// <summary>
    /// Sorts ascending by openLevel and fits Comparison&lt;FunctionLevel&gt; for List.Sort: levels
    /// 3 and 10 give -1, 10 and 3 give 1, equal levels give 0; a null argument throws.
    /// </summary>
    public static int SortByLevel(FunctionLevel data1, FunctionLevel data2)
    {
        int result = 0;
        if (data1.openLevel < data2.openLevel)
        {
            result = -1;
        }
        else if (data1.openLevel > data2.openLevel)
        {
            result = 1;
        }
        return result;
    }

    public override GameData GetDataType()
    {
        return new FunctionLevel();
    }

    public override void SetValue(SQLiteQuery qr)
    {
        symbol = GetInteger(qr, "symbol");
        openFunc = GetInteger(qr, "openFunc");
        openLevel = GetInteger(qr, "openLevel");
        description = GetString(qr, "description");
    }

}
