/*
 * Base for table loaders: subclasses override the two virtual load hooks, while the helpers hand a
 * table name to the DBDataUtil singleton, keyed by element type or by the stored gameData.
 */
using System.Collections.Generic;
using UnityEngine;

public class DBBase
{
    //保存Config对象的数据
    public GameData gameData;

    public DBBase()
    {
    }

    public List<T> GetDataFromDB<T>(string tableName)
    {
        return DBDataUtil.getInstance().GetAllDataFromDB<T>(typeof(T), tableName);
    }

    public List<T> GetDataFromDB2<T>(string tableName)  where T : GameData
    {
        return DBDataUtil.getInstance().GetAllDataFromDB2<T>(gameData, tableName);
    }

    public virtual void GetDataFromDB()
    {
    }

    public virtual void GetDataFromNewDB()
    {
    }
}
