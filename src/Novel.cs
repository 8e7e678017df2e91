/*
 * Holds one row pairing a novelId with a name, both copied by SetValue from same-named query
 * columns.
 */
using UnityEngine;

/// <summary>
/// 海贼功
/// </summary>
public class Novel : GameData
{
    public Novel()
    {
    }

    public int novelId { get; set; }
    public string name { get; set; }

    public override GameData GetDataType()
    {
        return new Novel();
    }

    public override void SetValue(SQLiteQuery qr)
    {
        novelId = GetInteger(qr, "novelId");
        name = GetString(qr, "name");
    }

}
