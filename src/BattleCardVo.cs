/*
 * Serializable pair of a card id and the slot it occupies; BattleDataReqParam sends a list of
 * these.
 */
using System;

[Serializable]
public class BattleCardVo
{
    public int cardId
    {
        get;
        set;
    }

    public int slotNo
    {
        get;
        set;
    }

    public BattleCardVo()
    {
    }

    public BattleCardVo(int cardId, int slotNo)
    {
        this.cardId = cardId;
        this.slotNo = slotNo;
    }
}
