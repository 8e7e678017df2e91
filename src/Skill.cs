/*
 * Holds one skill row and lets it be copied: SetValue fills eighteen properties from query
 * columns, SetSkillInfo copies all nineteen from another Skill, and Clone combines a new instance
 * with that copy. The extra property is exp, which no column fills, so a freshly loaded skill has
 * exp 0 while a clone carries whatever value its source holds.
 */
using UnityEngine;

/// <summary>
/// 海贼技能
/// </summary>
public class Skill : GameData
{
    public Skill()
    {
    }
	
    public int symbol { get; set; }
    public int mark { get; set; }         // ExcelSkill 文件 Quality 列（品质：普通、绿、蓝、金）
    public int level { get; set; }
    public int combo { get; set; }
    public int aoe { get; set; }
    public int type { get; set; }
    public int model { get; set; }
    public int effectResId { get; set; }  // ExcelSkill 文件皮肤（特效文件名）
    public int musicId { get; set; }
    public int iconId { get; set; }
    public string name { get; set; }
    public int vocation { get; set; }   // 职业
    public string description { get; set; } // 技能描述
    public int propsNum { get; set; }

    public int fightingPower { get; set; }
    public int skillType { get; set; }
    public int exp { get; set; } //技能增加的经验

    public int quality { get; set; } //技能品质
    public int isFarSkill { get; set; } //是否远程技能
    /// <summary>
    /// Returns a separate Skill with every property equal to this one's; string properties end up
    /// referencing the same immutable strings.
    /// </summary>
    public Skill Clone()
    {
        Skill info = new Skill();
        info.SetSkillInfo(this);
        return info;
    }

    public override GameData GetDataType()
    {
        return new Skill();
    }

    /// <summary>
    /// Missing columns give 0 or null through the GameData helpers.
    /// </summary>
    public override void SetValue(SQLiteQuery qr)
    {
        symbol = GetInteger(qr, "symbol");
        mark = GetInteger(qr, "mark");
        level = GetInteger(qr, "level");
        combo = GetInteger(qr, "combo");
        aoe = GetInteger(qr, "aoe");
        type = GetInteger(qr, "type");
        model = GetInteger(qr, "model");
        effectResId = GetInteger(qr, "effectResId");
        musicId = GetInteger(qr, "musicId");
        iconId = GetInteger(qr, "iconId");
        name = GetString(qr, "name");
        vocation = GetInteger(qr, "vocation");
        description = GetString(qr, "description");
        propsNum = GetInteger(qr, "propsNum");
        fightingPower = GetInteger(qr, "fightingPower");
        skillType = GetInteger(qr, "skillType");
        quality = GetInteger(qr, "quality");
        isFarSkill = GetInteger(qr, "isFarSkill");
        
    }

    /// <summary>
    /// Copies property by property, so a property added to Skill must also be added here, and to
    /// SetValue if it has a column, or clones will lose its value.
    /// </summary>
    public void SetSkillInfo(Skill info)
    {
        symbol = info.symbol;
        mark = info.mark;
        level = info.level;
        combo = info.combo;
        aoe = info.aoe;
        type = info.type;
        model = info.model;
        effectResId = info.effectResId;
        musicId = info.musicId;
        iconId = info.iconId;
        name = info.name;
        vocation = info.vocation;
        description = info.description;
        propsNum = info.propsNum;
        fightingPower = info.fightingPower;
        skillType = info.skillType;
        exp = info.exp;
        quality = info.quality;
        isFarSkill = info.isFarSkill;
    }

}
