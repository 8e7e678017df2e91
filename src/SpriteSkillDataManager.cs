using System;
using System.Collections.Generic;

/// <summary>
/// Sprite skills (灵气技能): the ones the player has learned (symbol and exp, from the login data),
/// the equipped symbols, and the badge for a skill the player could activate now. A config row
/// (SpriteSkillData) is activatable when every symbol in its needs is in the collection book:
/// needtype 1 reads the card history, 2 the sutra history; needs lists symbols separated by ",".
/// </summary>
public class SpriteSkillDataManager
{
    public const int NEED_TYPE_CARD = 1;
    public const int NEED_TYPE_SUTRA = 2;

    /// <summary>
    /// Table of the SpriteSkillData rows in the config database.
    /// </summary>
    private const string TABLE_NAME = "SpriteSkillData";

    private static SpriteSkillDataManager instance = null;
    public static SpriteSkillDataManager GetInstance()
    {
        if (instance == null)
        {
            instance = new SpriteSkillDataManager();
        }
        return instance;
    }

    private List<Skill> learnedSkills;
    private List<int> equipedSkills;
    private List<SpriteSkillData> allSpriteSkills;

    /// <summary>
    /// Null until the login data has been set.
    /// </summary>
    public List<Skill> GetLearnedSpriteSkill()
    {
        return learnedSkills;
    }

    public void SetSpriteSkill(List<Skill> skills)
    {
        learnedSkills = skills != null ? skills : new List<Skill>();
    }

    public void SetEquipedSpriteSkill(List<int> symbols)
    {
        equipedSkills = symbols != null ? symbols : new List<int>();
    }

    /// <summary>
    /// Sets the SPRITE_SKILL_ACTIVE badge when some skill not learned yet has all its needs in the
    /// card or sutra history (PlayerDataManager loads those with the collection book).
    /// </summary>
    public void CalculateSpriteSkillActive()
    {
        bool canActive = false;
        List<SpriteSkillData> rows = GetAllSpriteSkillData();
        for (int i = 0; i < rows.Count && !canActive; i++)
        {
            SpriteSkillData row = rows[i];
            if (IsLearned(row.symbol))
            {
                continue;
            }
            canActive = IsNeedsMet(row);
        }
        HomeTipsManager.GetInstance().SetHasNewMsgFlag(MsgType.SPRITE_SKILL_ACTIVE_TPYE, canActive);
    }

    private bool IsLearned(int symbol)
    {
        return learnedSkills != null && learnedSkills.Exists(obj => obj.symbol == symbol);
    }

    private bool IsNeedsMet(SpriteSkillData row)
    {
        List<int> history = null;
        if (row.needtype == NEED_TYPE_CARD)
        {
            history = PlayerDataManager.GetInstance().GetCardHistory();
        }
        else if (row.needtype == NEED_TYPE_SUTRA)
        {
            history = PlayerDataManager.GetInstance().GetSutraHistory();
        }
        if (history == null || string.IsNullOrEmpty(row.needs))
        {
            return false;
        }
        string[] needs = row.needs.Split(new char[] { ',', '|', ';' }, StringSplitOptions.RemoveEmptyEntries);
        if (needs.Length == 0)
        {
            return false;
        }
        foreach (string need in needs)
        {
            int symbol;
            if (!int.TryParse(need.Trim(), out symbol) || !history.Contains(symbol))
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// The config rows, read once from the loaded config database.
    /// </summary>
    private List<SpriteSkillData> GetAllSpriteSkillData()
    {
        if (allSpriteSkills == null)
        {
            List<SpriteSkillData> rows = new List<SpriteSkillData>();
            try
            {
                new SQLiteBaseDBManager<SpriteSkillData>(new SpriteSkillData(), rows, TABLE_NAME).GetDataFromDB();
            }
            catch (Exception e)
            {
                // Logged once: no skill is then activatable.
                GLogger.LogError("SpriteSkillDataManager: " + TABLE_NAME + " not read: " + e.Message);
                rows.Clear();
            }
            allSpriteSkills = rows;
        }
        return allSpriteSkills;
    }
}
