/*
 * Holds a player's faction membership and the faction's own details. Setting contribute also
 * copies the value into the player info from PlayerDataManager, and clearAllData resets only some
 * of the fields.
 */
using System.Collections.Generic;

public class FactionBattleArea
{
    public const int OPEN = 0;
    public const int NEW = 1;
    public const int ING = 2;
    public const int COMPLETE = 3;
}
public class FactionData
{
    private int _constribut;

    public int factionId { get; set; }
    public int factionRole { get; set; }
    public int factionMemberId { get; set; }
    public int fight { get; set; }
    public int activeCount { get; set; }
    public int contribute
    {
        get
        {
            return _constribut;
        }
        set
        {
            _constribut = value;
            // The copy is skipped while player info is null, so the value is only mirrored once
            // player info exists.
            if(PlayerDataManager.GetInstance().GetPlayerInfo() != null)
            {
                PlayerDataManager.GetInstance().GetPlayerInfo().contribute = _constribut;
            }
        }
    }
    public int level { get; set; }
    public string name { get; set; }
    public int construction { get; set; }
    public int memberNum { get; set; }
    public int totalNum { get; set; }
    public string notice { get; set; }
    public int vicePresidentCount { get; set; }
    public int commonTimes { get; set; }
    public int spiritTimes { get; set; }
    public int godTimes { get; set; }
    public string prisidentNickname { get; set; }
    public int refreshTimes { get; set; }

    public List<string> factionDynamic { get; set; }

    /// <summary>
    /// Leaves activeCount, vicePresidentCount, the three times counters, prisidentNickname,
    /// refreshTimes and factionDynamic unchanged.
    /// </summary>
    public void clearAllData()
    {
        factionId = 0;
        factionRole = 0;
        factionMemberId = 0;
        fight = 0;
        // Goes through the setter, so the player info's contribute is also set to 0.
        contribute = 0;
        level = 0;
        name = string.Empty;
        construction = 0;
        memberNum = 0;
        totalNum = 0;
        notice = string.Empty;
    }
}
