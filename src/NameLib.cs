/*
 * Holds one name-library row of symbol, lastName and firstName; SetValue reads each by column
 * name, so an absent name column leaves that part null.
 */
using UnityEngine;

public class NameLib : GameData
{
    public NameLib()
    {
    }


    public int symbol { get; set; }
    public string lastName { get; set; }
    public string firstName { get; set; }

    public override GameData GetDataType()
    {
        return new NameLib();
    }

    public override void SetValue(SQLiteQuery qr)
    {
        symbol = GetInteger(qr, "symbol");
        lastName = GetString(qr, "lastName");
        firstName = GetString(qr, "firstName");
    }

}
