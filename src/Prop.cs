using System;

/// <summary>
/// Prop table row. attrKey and attrValue are parallel: attribute types (PropActionType) and the
/// amounts they add, stored as '_'-joined numbers such as "0_1" and "200_50".
/// </summary>
public class Prop : GameData
{
    public Prop()
    {
    }

    public int symbol { get; set; }
    public string name { get; set; }
    public int type { get; set; }
    //按类型区分的值，技能书为技能品质
    public int typeValue { get; set; }
    public int quality { get; set; }
    public string description { get; set; }
    public int[] attrKey { get; set; }
    public int[] attrValue { get; set; }

    public override GameData GetDataType()
    {
        return new Prop();
    }

    public override void SetValue(SQLiteQuery qr)
    {
        symbol = GetInteger(qr, "symbol");
        name = GetString(qr, "name");
        type = GetInteger(qr, "type");
        typeValue = GetInteger(qr, "typeValue");
        quality = GetInteger(qr, "quality");
        description = GetString(qr, "description");
        int[] keys = ToIntArray(GetString(qr, "attrKey"));
        int[] values = ToIntArray(GetString(qr, "attrValue"));
        // The callers loop over attrValue and index attrKey with the same index.
        if (keys.Length != values.Length)
        {
            GLogger.LogError("prop " + symbol + " attrKey and attrValue differ in length");
            int n = Math.Min(keys.Length, values.Length);
            Array.Resize(ref keys, n);
            Array.Resize(ref values, n);
        }
        attrKey = keys;
        attrValue = values;
    }

    /// <summary>
    /// "1_2_3" gives {1, 2, 3}; null or empty gives an empty array.
    /// </summary>
    private static int[] ToIntArray(string str)
    {
        if (string.IsNullOrEmpty(str))
        {
            return new int[0];
        }
        string[] parts = str.Split(new char[] { '_', ',' }, StringSplitOptions.RemoveEmptyEntries);
        int[] result = new int[parts.Length];
        for (int i = 0; i < parts.Length; i++)
        {
            result[i] = Convert.ToInt32(parts[i].Trim());
        }
        return result;
    }
}
