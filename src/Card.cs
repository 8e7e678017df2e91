/// <summary>
/// One card the player (or another lineup) owns. cardId is the instance id, symbol the card kind
/// in the config database, mark its art.
/// </summary>
public class Card
{
    public int cardId;
    public int symbol;
    public int mark;
    public string name;
    public int quality;
    public int level;
    public int vocation;
    public string source;
    /// <summary>1 while the card stands in the player's lineup, 0 otherwise.</summary>
    public int isInBattleArray;

    public int blood;
    public int atk;
    public int phyDef;
    public int magicDef;
    public double critRate;
    public int critMultiple;
    public int opposeCrit;

    public string normalSkillName;
    public string normalSkillDescription;
    public string majorSkillName;
    public string majorSkillDescription;
    /// <summary>Skill id of the special skill; 0 when the card has none.</summary>
    public int specialSkill;

    /// <summary>
    /// The art to show: the card's mark. The collection book sets it on a blank card.
    /// </summary>
    public int ResourceId
    {
        get { return mark; }
        set { mark = value; }
    }

    /// <summary>
    /// Fight power of the card's own stats, by the same rule the lineup uses for the stats that
    /// pills, sutras, formation and sprite skills add on top.
    /// </summary>
    public int GetFightPower()
    {
        return GameUtils.CalculateFightPower(blood, atk, phyDef, magicDef,
                (int)critRate, opposeCrit, critMultiple, 0, 0f);
    }
}
