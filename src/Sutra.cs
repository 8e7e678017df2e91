using System.Collections.Generic;

/// <summary>
/// One sutra in the bag. part lists the lineup slot types it fits: 1 weapon, 2 armor, 3 assist.
/// name, source and description are filled from SutraBaseData by SutraDataManager.
/// </summary>
public class Sutra
{
    public int sutraId;
    public int quality;
    public int level;
    public List<int> part;

    public int blood;
    public int atk;
    public int phyDef;
    public int magicDef;
    public double critRate;
    public int critMultiple;
    public int opposeCrit;

    public SutraBaseData SutraBaseData;
    public string name;
    public string source;
    public string description;

    /// <summary>Client-side: true while equipped in the player's lineup.</summary>
    public bool isInBattleArray;

    /// <summary>
    /// Name of the lineup card that has this sutra equipped, or null when no card has it.
    /// </summary>
    public string GetOwnerName()
    {
        Card owner = BattleArrayDataManager.GetInstance().GetSutraOwner(sutraId);
        return owner != null ? owner.name : null;
    }

    /// <summary>
    /// Takes the server's values from an updated copy of this sutra, in place. isInBattleArray
    /// stays, and SutraBaseData stays when the copy carries none.
    /// </summary>
    public void setSutraInfo(Sutra sutra)
    {
        sutraId = sutra.sutraId;
        quality = sutra.quality;
        level = sutra.level;
        part = sutra.part;
        blood = sutra.blood;
        atk = sutra.atk;
        phyDef = sutra.phyDef;
        magicDef = sutra.magicDef;
        critRate = sutra.critRate;
        critMultiple = sutra.critMultiple;
        opposeCrit = sutra.opposeCrit;
        if (sutra.SutraBaseData != null)
        {
            SutraBaseData = sutra.SutraBaseData;
        }
        name = sutra.name;
        source = sutra.source;
        description = sutra.description;
    }
}
