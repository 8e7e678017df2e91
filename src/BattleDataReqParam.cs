/*
 * Request parameters for a battle: player, area, instance, wave, optional activity ids and the
 * chosen cards.
 */
using System.Collections.Generic;
using UnityEngine;

public class BattleDataReqParam
{
    public int areaSymbol
    {
        get;
        set;
    }

    public int playerId
    {
        get;
        set;
    }

    public int instanceSymbol
    {
        get;
        set;
    }

    public int waveNo
    {
        get;
        set;
    }

    public int fromActivity
    {
        get;
        set;
    }

    public int activityId
    {
        get;
        set;
    }

    public List<BattleCardVo> playerCards
    {
        get;
        set;
    }

    public BattleDataReqParam()
    {
    }

    /// <summary>
    /// Takes playerId before areaSymbol, unlike the property order, so callers must pass arguments
    /// in this order. fromActivity and activityId default to 0. The card list is stored by
    /// reference, so later changes the caller makes to it show up here.
    /// </summary>
    public BattleDataReqParam(int playerId, int areaSymbol, int instanceSymbol, int waveNo, List<BattleCardVo> playerCards, int fromActivity = 0, int activityId = 0)
    {
        this.playerId = playerId;
        this.areaSymbol = areaSymbol;
        this.instanceSymbol = instanceSymbol;
        this.waveNo = waveNo;
        this.playerCards = playerCards;
        this.fromActivity = fromActivity;
        this.activityId = activityId;
    }
}
