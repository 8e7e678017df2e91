/*
 * Holds another player's formation for viewing. The otherInfo setter stores a FriendBattleArray
 * and registers each of its sutras with SutraDataManager, and setPlayer then copies and sorts its
 * slot list and attaches the player. Cards and sutras are looked up by id only inside that
 * snapshot. Stat totals and fight power follow BattleArrayDataManager but count only pills and
 * sutras, with no formation or sprite-skill bonus. Most lookups read otherInfo, so it must be set
 * first.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
public class BattleArrayOtherDataManager
{
    private static BattleArrayOtherDataManager instance = null;
    public static BattleArrayOtherDataManager GetInstance()
    {
        if (instance == null)
        {
            instance = new BattleArrayOtherDataManager();
        }
        return instance;
    }
    private  List<BattleArrayItem> list;
    private FriendBattleArray _otherInfo;
    /// <summary>
    /// Empties the sorted copy and drops the singleton, so the stored snapshot goes with the old
    /// instance.
    /// </summary>
    public void clearAll()
    {
        if (list != null)
        {
            list.Clear();
        }
        instance = null;
    }
    public FriendBattleArray otherInfo
    {
        get { return _otherInfo; }
        // Each assignment passes every sutra to AddSutraProp, so assigning the same snapshot again
        // repeats that work; a null sutras array throws here.
        set
        {
            _otherInfo = value;
            for (int i = 0; i < _otherInfo.sutras.Length; i++)
            {
                SutraDataManager.GetInstance().AddSutraProp(_otherInfo.sutras[i]);
            }

        }
    }
    /// <summary>
    /// Linear search by id in the snapshot; returns null when no sutra there has that id.
    /// </summary>
    public Sutra GetOtherSutra(int sutraId)
    {
        for (int i = 0; i < otherInfo.sutras.Length; i++)
        {
            if (sutraId == otherInfo.sutras[i].sutraId)
            {
                return otherInfo.sutras[i];
            }
        }
        return null;
    }
    public Card GetOtherCard(int cardId)
    {
        for (int i = 0; i < otherInfo.cards.Length; i++)
        {
            if (cardId == otherInfo.cards[i].cardId)
            {
                return otherInfo.cards[i];
            }
        }
        return null;
    }
    /// <summary>
    /// Indexes the snapshot's unsorted battleArray, not the sorted list built by setPlayer.
    /// </summary>
    public BattleArrayItem GetBattleArrayItem(int slotNum)
    {
        if (slotNum >= 0 && slotNum < otherInfo.battleArray.Length)
        {
            return otherInfo.battleArray[slotNum];
        }
        return null;
    }

    public BattleArrayPropertySum GetSutraPropertySum(BattleArrayItem currentItem)
    {
        GLogger.Log("计算好友阵容属性");
        // Pills are added even when the card is missing; card stats and sutras are added only when
        // the card is found in the snapshot.
        BattleArrayPropertySum sum = new BattleArrayPropertySum();
        sum = AddPillProperty(sum, currentItem);

        Card card = GetOtherCard(currentItem.cardId);
        if (card != null)
        {
            sum.blood += card.blood;
            sum.attack += card.atk;
            sum.phyDef += card.phyDef;
            sum.magicDef += card.magicDef;
            sum.critRate += card.critRate;
            sum.critMultiple += card.critMultiple;
            sum.opposeCrit += card.opposeCrit;

            sum = AddAllSutrasProperty(sum, currentItem);
        }
        return sum;
    }

    public BattleArrayPropertySum GetPropertySumExceptCard(BattleArrayItem currentItem)
    {
        BattleArrayPropertySum sum = new BattleArrayPropertySum();
        sum = AddPillProperty(sum, currentItem);
        sum = AddAllSutrasProperty(sum, currentItem);

        return sum;
    }


    private BattleArrayPropertySum AddAllSutrasProperty(BattleArrayPropertySum propertySum, BattleArrayItem currentItem)
    {
        Sutra weapon = GetOtherSutra(currentItem.weapon);
        if (weapon != null)
        {
            AddSutraBaseInfo(propertySum, weapon);
        }
        Sutra armor = GetOtherSutra(currentItem.armor);
        if (armor != null)
        {
            AddSutraBaseInfo(propertySum, armor);
        }
        Sutra assist1 = GetOtherSutra(currentItem.assist1);
        if (assist1 != null)
        {
            AddSutraBaseInfo(propertySum, assist1);
        }
        Sutra assist2 = GetOtherSutra(currentItem.assist2);
        if (assist2 != null)
        {
            AddSutraBaseInfo(propertySum, assist2);
        }

        return propertySum;
    }
    private void AddSutraBaseInfo(BattleArrayPropertySum sum, Sutra sutra)
    {
        sum.blood += sutra.blood;
        sum.attack += sutra.atk;
        sum.phyDef += sutra.phyDef;
        sum.magicDef += sutra.magicDef;
        sum.critRate += sutra.critRate;
        sum.critMultiple += sutra.critMultiple;
        sum.opposeCrit += sutra.opposeCrit;
    }

    private BattleArrayPropertySum AddPillProperty(BattleArrayPropertySum sutraSum, BattleArrayItem currentItem)
    {
        // Reads the snapshot's whole pill list and keeps only pills whose slotNo matches the item,
        // whereas the own formation fetches pills per slot.
        List<PillData> pills = GetInstance().otherInfo.pills;
        if (pills != null)
        {
            for (int i = 0; i < pills.Count; i++)
            {
                PillData pill = pills[i];
                if (pill.slotNo != currentItem.slotNo)
                {
                    continue;
                }
               
                Prop prop = SQLiteDataManager.GetInstance().GetPropBySymbol(pill.propsSymbol);
                GLogger.Log(prop.attrValue.Length);
                for (int j = 0; j < prop.attrValue.Length; j++)
                {
                    AddProperty(sutraSum, prop.attrKey[j], prop.attrValue[j]);
                }
            }
        }
        return sutraSum;
    }
    private BattleArrayPropertySum AddProperty(BattleArrayPropertySum propertySum, int type, int value)
    {
        switch (type)
        {
            case (int)PropActionType.HPPromotion:
                propertySum.blood += value;
                break;
            case (int)PropActionType.AtkPromotion:
                propertySum.attack += value;
                break;
            case (int)PropActionType.PhyDefPromotion:
                propertySum.phyDef += value;
                break;
            case (int)PropActionType.MagicDefPromotion:
                propertySum.magicDef += value;
                break;
            case (int)PropActionType.critHit:
                propertySum.critRate += value;
                break;
            case (int)PropActionType.opposeCrit:
                propertySum.opposeCrit += value;
                break;
            case (int)PropActionType.critMulti:
                propertySum.critMultiple += value;
                break;
           

        }
        return propertySum;
    }
    public Player GetPlayer()
    {
        return otherInfo.player;
    }
    public void setPlayer(Player player)
    {
        if (otherInfo == null)
        {
            return;
        }
        // Returns before doing anything if otherInfo is unset. The list is a copy of battleArray
        // sorted by CompareBattleArray, so GetOtherBattleArray gives null until this runs.
        this.list = new List<BattleArrayItem>(otherInfo.battleArray);
            list.Sort(new CompareBattleArray());
       this.otherInfo.player = player;
    }
    public List<BattleArrayItem> GetOtherBattleArray()
    {
        return list;
    }

    /// <summary>
    /// Scores like the own formation, except that the extras leave out formation and sprite-skill
    /// bonuses.
    /// </summary>
    public int GetFightPower(BattleArrayItem currentItem)
    {
        Card card = GetOtherCard(currentItem.cardId);
        if (card == null)
        {
            return 0;
        }
        int fightPower = card.GetFightPower();
        BattleArrayPropertySum sum = GetPropertySumExceptCard(currentItem);
        fightPower += GameUtils.CalculateFightPower(sum.blood,
                sum.attack, sum.phyDef, sum.magicDef,
                (int)sum.critRate, sum.opposeCrit, sum.critMultiple, 0, 0f);
        return fightPower;
    }
}
