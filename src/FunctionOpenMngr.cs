using System;
using System.Collections.Generic;

/// <summary>
/// Functions that open with the player's level (FunctionLevel rows: openFunc is an
/// OpenFunConstant id, openLevel the level it opens at). Init runs after each level-up and marks
/// the functions the new level opened; GetFunctionState reports that mark, which the home badges
/// read (sign-in shows its badge once it opens).
/// </summary>
public class FunctionOpenMngr
{
    /// <summary>
    /// Table of the FunctionLevel rows in the config database.
    /// </summary>
    private const string TABLE_NAME = "FunctionLevel";

    private static FunctionOpenMngr instance = null;
    public static FunctionOpenMngr GetInstance()
    {
        if (instance == null)
        {
            instance = new FunctionOpenMngr();
        }
        return instance;
    }

    private List<FunctionLevel> functionLevels;
    private List<int> newOpenFunctions = new List<int>();
    /// <summary>
    /// The level of the last Init, -1 before the first.
    /// </summary>
    private int lastLevel = -1;

    /// <summary>
    /// Marks and announces each function whose open level lies above the level of the last Init
    /// and at or below the player's level now; the first Init looks at the current level only.
    /// </summary>
    public void Init()
    {
        Player player = PlayerDataManager.GetInstance().GetPlayerInfo();
        if (player == null)
        {
            return;
        }
        int level = player.level;
        if (lastLevel < 0)
        {
            lastLevel = level - 1;
        }
        List<FunctionLevel> rows = GetFunctionLevels();
        for (int i = 0; i < rows.Count; i++)
        {
            FunctionLevel row = rows[i];
            if (row.openLevel > lastLevel && row.openLevel <= level && !newOpenFunctions.Contains(row.openFunc))
            {
                newOpenFunctions.Add(row.openFunc);
                GameUtils.showTipsMsg(string.Format(CNString.OPEN_FUNCTION_DESC, row.description), 2f);
            }
        }
        lastLevel = level;
    }

    /// <summary>
    /// True when the function opened at a level-up of this session.
    /// </summary>
    public bool GetFunctionState(int functionId)
    {
        return newOpenFunctions.Contains(functionId);
    }

    /// <summary>
    /// The level the function opens at; 0 (open from the start) when the table has no row for it.
    /// </summary>
    public int GetOpenLevel(int functionId)
    {
        FunctionLevel row = GetFunctionLevels().Find(obj => obj.openFunc == functionId);
        return row != null ? row.openLevel : 0;
    }

    /// <summary>
    /// Forgets the marks and the last level (another account logs in).
    /// </summary>
    public void ClearAll()
    {
        newOpenFunctions.Clear();
        lastLevel = -1;
    }

    /// <summary>
    /// The config rows, read once from the loaded config database, lowest open level first.
    /// </summary>
    private List<FunctionLevel> GetFunctionLevels()
    {
        if (functionLevels == null)
        {
            List<FunctionLevel> rows = new List<FunctionLevel>();
            try
            {
                new SQLiteBaseDBManager<FunctionLevel>(new FunctionLevel(), rows, TABLE_NAME).GetDataFromDB();
            }
            catch (Exception e)
            {
                // Logged once: every function then counts as open from the start.
                GLogger.LogError("FunctionOpenMngr: " + TABLE_NAME + " not read: " + e.Message);
                rows.Clear();
            }
            rows.Sort(FunctionLevel.SortByLevel);
            functionLevels = rows;
        }
        return functionLevels;
    }
}
