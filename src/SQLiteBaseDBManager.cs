/*
 * A generic loader that reads its table through the base helper and adds the rows to a list
 * supplied by the caller, so the results land in that shared list.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

public class SQLiteBaseDBManager<T> : DBBase where T : GameData
{
    public List<T> list;
    public string tableName;

    public SQLiteBaseDBManager(GameData gd, List<T> temp, string _tableName = null)
    {
        gameData = gd;
        list = temp;
        tableName = _tableName;
    }

    public override void GetDataFromDB()
    {
        List<T> li = GetDataFromDB2<T>(tableName);
        // The list is not cleared first, so a second call appends the rows again.
        list.AddRange(li);
    }

    public override void GetDataFromNewDB()
    {
        list.Clear();
        throw new Exception("please imp");
    }
}
