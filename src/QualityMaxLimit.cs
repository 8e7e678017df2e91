/*
 * Maps a quality to skillMaxLevel and sutraRefineLevel; SetValue reads the three integer columns
 * by name, so a row lacking a column gets 0 for that value.
 */
using UnityEngine;

public class QualityMaxLimit : GameData
{
    public QualityMaxLimit()
    {
    }


    public int quality { get; set; }
    public int skillMaxLevel { get; set; }
    public int sutraRefineLevel { get; set; }

    public override GameData GetDataType()
    {
        return new QualityMaxLimit();
    }

    public override void SetValue(SQLiteQuery qr)
    {
        quality = GetInteger(qr, "quality");
        skillMaxLevel = GetInteger(qr, "skillMaxLevel");
        sutraRefineLevel = GetInteger(qr, "sutraRefineLevel");
    }

}
