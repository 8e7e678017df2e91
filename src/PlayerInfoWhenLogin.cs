using System;
using System.Collections.Generic;

/// <summary>
/// Reply to logic.playerHandler.getPlayer: everything the managers need after login. Status
/// fields are 0 for "nothing pending"; freeDrawTime is in milliseconds.
/// </summary>
public class PlayerInfoWhenLogin
{
    /// <summary>LitJson reads it from a date string such as "2024-01-02 00:00:00".</summary>
    public DateTime openServerDate;
    public List<ChatData> chatInfo;
    public List<Messages> mails;

    public List<Card> cards;
    public List<ExpCardData> expCards;
    public List<Sutra> sutras;
    public List<PropData> props;
    public List<FusionData> fusions;
    public List<PillData> pills;
    public List<BattleArrayItem> orderedBattleArray;
    public Form[] forms;
    public PackageData knapsack;
    public TaskAwardData taskReward;
    /// <summary>Learned sprite skills (symbol and exp).</summary>
    public List<Skill> lingqiSkill;
    /// <summary>Symbols of the equipped sprite skills.</summary>
    public List<int> equipLingqiSkill;

    public int eliteResetTimes;
    public int HSDTimes;
    public int soulForceTimes;
    public int freeDrawTime;
    public int monthCardLeftDay;
    public int factionId;
    public int contribute;
    public int reputation;

    public int activityStatus;
    public int starGiftStatus;
    public int vipGiftStatus;
    public int signStatus;
    public int towerGiftStatus;
    public List<SplendidStatus> getSAStatus;
    public int hasInvitee;
    public int hasNewFightReport;
    public int getHasGift;
}
