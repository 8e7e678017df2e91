/*
 * Base for rows loaded from a SQLiteQuery: subclasses override GetDataType to create a blank
 * instance of their own type and SetValue to copy columns into properties, using the helpers
 * below, which return a default when a column is missing.
 */
using System.Text;

/// <summary>
/// 游戏数据
/// </summary>
public class GameData
{
    public GameData()
    {

    }

    public virtual void SetValue(SQLiteQuery qr)
    {

    }

    /// <summary>
    /// The base returns null; only an override yields a usable instance.
    /// </summary>
    public virtual GameData GetDataType()
    {
        return null;
    }

    /// <summary>
    /// 从qr中获取int数据,如果不存在，则返回0
    /// </summary>
    public int GetInteger(SQLiteQuery qr, string propName)
    {
        if (!qr.HasField(propName))
        {
            return 0;
        }
        return qr.GetInteger(propName);
    }

    /// <summary>
    /// 从qr中获取字符串数据,如果不存在，则返回null
    /// </summary>
    public string GetString(SQLiteQuery qr, string propName)
    {
        if (!qr.HasField(propName))
        {
            return null;
        }
        return qr.GetString(propName);
    }

    /// <summary>
    /// 从qr中获取double数据,如果不存在，则返回0
    /// </summary>
    public double GetDouble(SQLiteQuery qr, string propName)
    {
        if (!qr.HasField(propName))
        {
            return 0;
        }
        return qr.GetDouble(propName);
    }
}
