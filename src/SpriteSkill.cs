/*
 * Sprite skill configuration rows filled from SQLite through GameData, with elemental values,
 * combat stats, target-selection settings, an effect and a level. Plain response objects cover the
 * indiana screen (a piece count, a list of players with probabilities, and a protect time), skill
 * upgrade results and skill activation results. The configuration class alone reads from the
 * database; the others only hold values that are set on them.
 */
using System.Collections.Generic;
using UnityEngine;

public class SpriteSkillData : GameData
{
    public int symbol
    {
        set;
        get;
    }

    public int maxexp
    {
        set;
        get;
    }

    public int water
    {
        set;
        get;
    }

    public int fire
    {
        set;
        get;
    }

    public int wind
    {
        set;
        get;
    }

    public int thunder
    {
        set;
        get;
    }

    public int needtype
    {
        set;
        get;
    }

    public string needs
    {
        set;
        get;
    }

    public int blood
    {
        set;
        get;
    }

    public int atk
    {
        set;
        get;
    }

    public int phydef
    {
        set;
        get;
    }

    public int magicdef
    {
        set;
        get;
    }

    public int selectattr
    {
        set;
        get;
    }

    public int selelctnum
    {
        set;
        get;
    }

    public int selectrule
    {
        set;
        get;
    }

    public int effect
    {
        set;
        get;
    }

    public int level
    {
        set;
        get;
    }

    /// <summary>
    /// Returns a new empty SpriteSkillData for each row to be filled.
    /// </summary>
    public override GameData GetDataType()
    {
        return new SpriteSkillData();
    }

    /// <summary>
    /// Copies every property from the column with the same name. Needs is the one text column and
    /// is read through GetString. Selelctnum is read from a column spelled exactly that way.
    /// </summary>
    public override void SetValue(SQLiteQuery qr)
    {
        symbol = GetInteger(qr, "symbol");
        maxexp = GetInteger(qr, "maxexp");
        water = GetInteger(qr, "water");
        fire = GetInteger(qr, "fire");
        wind = GetInteger(qr, "wind");
        thunder = GetInteger(qr, "thunder");
        needtype = GetInteger(qr, "needtype");
        needs = GetString(qr, "needs");
        blood = GetInteger(qr, "blood");
        atk = GetInteger(qr, "atk");
        phydef = GetInteger(qr, "phydef");
        magicdef = GetInteger(qr, "magicdef");
        selectattr = GetInteger(qr, "selectattr");
        selelctnum = GetInteger(qr, "selelctnum");
        selectrule = GetInteger(qr, "selectrule");
        effect = GetInteger(qr, "effect");
        level = GetInteger(qr, "level");
    }
}
public class SpriteSkillIndianaData
{
    public int pieceCount
    {
        get;
        set;
    }


    /// <summary>
    /// Holds SSIndianaData entries and stays null until something assigns it.
    /// </summary>
    public List<SSIndianaData> rapeList
    {
        get;
        set;
    }

    public int protectTime
    {    get;
        set;
    }
}


/// <summary>
/// One player entry for the indiana list: id, head image, level, a prob value and a nickname.
/// </summary>
public class SSIndianaData
{
    public int playerId
    {
        get;
        set;
    }
    public int headImg
    {
        get;
        set;
    }
    public int level
    {
        get;
        set;
    }
    public int prob
    {
        get;
        set;
    }
    public string nickname
    {
        get;
        set;
    }
}

/// <summary>
/// An upgrade result: a status, the skill symbol, its exp and the fighting power afterwards.
/// </summary>
public class SpriteSkillUpgradeData
{
    public int status
    {
        get;
        set;
    }

    public int symbol
    {
        get;
        set;
    }

    public int exp
    {
        get;
        set;
    }

    public int fightingPower
    {
        get;
        set;
    }
}

/// <summary>
/// An activation result with a status and a fighting power value.
/// </summary>
public class ActiveSpriteSkillData
{
    public int status
    {
        get;
        set;
    }

    public int fightingPower
    {
        get;
        set;
    }

}
