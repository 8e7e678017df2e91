/*
 * Routes formation-screen queries either to the local player's managers or to the viewed player's
 * snapshot in BattleArrayOtherDataManager, depending on the static flag isShowMySelfBattleArray.
 * Each method checks the flag on every call, so changing it switches all later answers. That
 * includes which card, sutra and pill view modes the screens receive.
 */
using System.Collections.Generic;
using UnityEngine;
using ConfigConst;

public class BattleArrayShowDataManager
{
    private static BattleArrayShowDataManager instance;
    /// <summary>
    /// Static, so it keeps its value through ClearAll and selects the data source for every call.
    /// </summary>
    public static bool isShowMySelfBattleArray = true;
    public static BattleArrayShowDataManager GetInstance()
    {
        if (instance == null)
        {
            instance = new BattleArrayShowDataManager();
        }
        return instance;
    }


    public void ClearAll()
    {
        instance = null;
    }

    public Card GetCardById(int cardId)
    {
        // Only the own path rejects ids of 0 or below; the other path searches the snapshot
        // directly.
        if (isShowMySelfBattleArray)
        {
            if (cardId <= 0) return null;
            return CardDataManager.GetInstance().GetCardById(cardId);
        }
        else
        {
            return BattleArrayOtherDataManager.GetInstance().GetOtherCard(cardId);
        }
    }

    public Sutra GetSutraBySutraId(int sutraId)
    {
        if (isShowMySelfBattleArray)
        {
            return SutraDataManager.GetInstance().GetSutraById(sutraId);
        }
        else
        {
            return BattleArrayOtherDataManager.GetInstance().GetOtherSutra(sutraId);
        }
    }

    public BattleArrayPropertySum GetSutraAndCardPropertySum(BattleArrayItem currentItem)
    {
        if (isShowMySelfBattleArray)
        {
            return BattleArrayDataManager.GetInstance().GetSutraAndCardPropertySum(currentItem);
        }
        else
        {
            return BattleArrayOtherDataManager.GetInstance().GetSutraPropertySum(currentItem);
        }
    }

    //取出玩家等级
    public int GetPlayerLevel()
    {
        if (isShowMySelfBattleArray == true )
        {
            return PlayerDataManager.GetInstance().GetPlayerInfo().level;
        }
        else
        {
            // Requires setPlayer to have attached a player to the snapshot.
            return BattleArrayOtherDataManager.GetInstance().GetPlayer().level;
        }

    }

    //取出卡牌介绍视图状态
    public CardDetailViewMode GetViewModel()
    {
        if (isShowMySelfBattleArray)
        {
            return CardDetailViewMode.ALL_BUTTON;
        }
        else
        {
            return CardDetailViewMode.NO_BUTTON;
        }
    }
    //取出法宝介绍视图状态
    public SutraDetailViewMode GetSutraViewModel()
    {
        if (isShowMySelfBattleArray)
        {
            return ConfigConst.SutraDetailViewMode.BATTLE_ARRAY_BUTTON;
        }
        else
        {
            return ConfigConst.SutraDetailViewMode.NO_BUTTON;
        }
    }
    public List<BattleArrayItem> GetAllBattleArrayItems()
    {
        if (isShowMySelfBattleArray)
        {
            return BattleArrayDataManager.GetInstance().GetBattleArrayItems();
        }
        else
        {
            return BattleArrayOtherDataManager.GetInstance().GetOtherBattleArray();
        }
    }
    public BattleArrayItem GetBattleArrayItemByCardId(int cardId)
    {
        List<BattleArrayItem> items = GetAllBattleArrayItems();
        // The cardId > 0 test keeps an id of 0 from matching empty slots, so 0 always gives null.
        BattleArrayItem item = items.Find(obj => { return obj.cardId == cardId && cardId > 0; });
        return item;
    }

    //判断谁的宝录槽位
    public PillViewMode GetPillViewModel()
    {
        if (isShowMySelfBattleArray)
        {
            return PillViewMode.MY;
        }
        else
        {
            return PillViewMode.OTHER;
        }
    }




    public int GetFightPower(BattleArrayItem currentItem)
    {
        if (isShowMySelfBattleArray)
        {
            return BattleArrayDataManager.GetInstance().GetFightPower(currentItem);
        }
        else
        {
            return BattleArrayOtherDataManager.GetInstance().GetFightPower(currentItem);
        }
    }



    

}
