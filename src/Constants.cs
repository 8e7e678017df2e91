/*
 * Holds one ID-keyed value stored as a string alongside an int type tag.
 */
using UnityEngine;

/// <summary>
/// 通用数据
/// </summary>
public class Constants : GameData
{
    public Constants()
    {
    }

    public int ID { get; set; }
    public string fieldValue { get; set; }
    public int fileldValueType { get; set; }

    public override GameData GetDataType()
    {
        return new Constants();
    }

    public override void SetValue(SQLiteQuery qr)
    {
        ID = GetInteger(qr, "ID");
        fieldValue = GetString(qr, "fieldValue");
        // The key must match the stored column name letter for letter; any other spelling makes
        // GetInteger return 0.
        fileldValueType = GetInteger(qr, "fileldValueType");
    }

}
