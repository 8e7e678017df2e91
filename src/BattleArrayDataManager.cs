/*
 * Keeps the player's own formation: a list of BattleArrayItem slots, each holding one card id and
 * four sutra ids (weapon, armor, assist1, assist2), plus two indexes built from it. One index maps
 * card id to slot index and the other maps sutra id to SutraPos. SetOrderedBattleArray must supply
 * the list before InitBattleArrayData builds the indexes and flags the listed cards and sutras as
 * in the formation. ChangeSutraInBattleArray and ChangeCurrentBattleArrayItemCard then edit slots
 * and indexes together. A slot's stat totals add pills, sutras, the current formation and learned
 * sprite skills, and GetFightPower turns them into a score added to the card's own.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static ConfigConst.BaseConfig;
using ConfigConst;

public class BattleArrayDataManager
{
    //我的阵法数据管理
    private const int  itemNum = 2;
    /// <summary>
    /// Index into the item list of the slot that ChangeCurrentBattleArrayItemCard edits; callers
    /// set it before that call.
    /// </summary>
    public int currentItemIndex;
    /// <summary>
    /// AddCurrentItem keeps these values distinct, but UpdateCurrentItem swaps in place without
    /// that check, so a new value that is already present leaves a repeat.
    /// </summary>
    private List<int> currentItems = new List<int>();
    /// <summary>
    /// Maps card id to its slot index in battleArrayItems; filled by InitBattleArrayData and
    /// ChangeCurrentBattleArrayItemCard.
    /// </summary>
    Dictionary<int, int> battleArrayCardPos;
    /// <summary>
    /// Maps sutra id to its card slot and sutra slot, where the sutra slot is 1 weapon, 2 armor, 3
    /// assist1 or 4 assist2.
    /// </summary>
    Dictionary<int, SutraPos> battleArraySutrasPos;
    CardDataManager cardDataManager;
    SutraDataManager sutraDataManager;
    private static BattleArrayDataManager instance = null;
    /// <summary>
    /// Created on the first call; ClearAll drops it, so the next call builds a fresh manager with
    /// an empty currentItems and no item list.
    /// </summary>
    public static BattleArrayDataManager GetInstance()
    {
        if (instance == null)
        {
            instance = new BattleArrayDataManager();
        }
        return instance;
    }
    /// <summary>
    /// Appends only when the value is absent; for example, adding 5 to [3,5] leaves the list
    /// unchanged.
    /// </summary>
    public void AddCurrentItem(int value)
    {
        if(currentItems.IndexOf(value) == -1)
        {
            currentItems.Add(value);
        }
    }
    /// <summary>
    /// Replaces the first occurrence of oldVal in place, keeping its position; does nothing if
    /// oldVal is absent.
    /// </summary>
    public void UpdateCurrentItem(int oldVal,int newVal)
    {
        int index = currentItems.IndexOf(oldVal);
        if (index != -1)
        {
            currentItems[index] = newVal;
        }
    }
    /// <summary>
    /// Returns the position of the given value in currentItems, or -1 if it is absent. The loop
    /// does not stop early, so with repeats the last position wins: [4,7,4] searched for 4 gives 2.
    /// </summary>
    public int GetItemIndex(int index)
    {
        int  reIndex = -1;
        for(int i = 0;i<currentItems.Count;i++)
        {
            if(currentItems[i] == index)
            {
                reIndex = i;
            }
        }
        return reIndex;
    }
    /// <summary>
    /// Returns the field itself, so edits made by the caller change this manager's list.
    /// </summary>
    public List<int> GetCurrentItem()
    {
        return currentItems;
    }
    private List<BattleArrayItem> battleArrayItems { get; set; }
    //初始化阵法数据
    public void InitBattleArrayData()
    {
        // SetOrderedBattleArray must run first. The two indexes are rebuilt from scratch on each
        // call, but flags set on cards and sutras by an earlier call are not reset here.
        this.cardDataManager = CardDataManager.GetInstance();
        this.sutraDataManager = SutraDataManager.GetInstance();
        this.battleArrayCardPos = new Dictionary<int, int>();
        this.battleArraySutrasPos = new Dictionary<int, SutraPos>();
        List<BattleArrayItem> battleArrayItems = this.battleArrayItems;

        //初始化
        for (int i = 0; i < battleArrayItems.Count; i++)
        {
            Card card = cardDataManager.GetCardById(battleArrayItems[i].cardId);
            Sutra weaponSutra = sutraDataManager.GetSutraById(battleArrayItems[i].weapon);
            Sutra armorSutra = sutraDataManager.GetSutraById(battleArrayItems[i].armor);
            Sutra assist1Sutra = sutraDataManager.GetSutraById(battleArrayItems[i].assist1);
            Sutra assist2Sutra = sutraDataManager.GetSutraById(battleArrayItems[i].assist2);

            // Card id 0 marks an empty slot; that slot's sutras are still indexed below.
            if (card != null && card.cardId != 0)
            {
                if (this.battleArrayCardPos.ContainsKey(card.cardId))
                {
                    // A card id already seen in an earlier slot skips this whole item, so its
                    // sutras are neither indexed nor flagged.
                    continue;
                }
                this.battleArrayCardPos.Add(card.cardId, i);
                card.isInBattleArray = 1;
            }

            // Dictionary.Add throws if this sutra id was already indexed from an earlier slot, so
            // each sutra id may appear only once across all items.
            if (weaponSutra != null)
            {
                this.battleArraySutrasPos.Add(weaponSutra.sutraId, new SutraPos(i, 1));
                weaponSutra.isInBattleArray = true;
            }
            if (armorSutra != null)
            {
                this.battleArraySutrasPos.Add(armorSutra.sutraId, new SutraPos(i, 2));
                armorSutra.isInBattleArray = true;
            }
            if (assist1Sutra != null)
            {
                this.battleArraySutrasPos.Add(assist1Sutra.sutraId, new SutraPos(i, 3));
                assist1Sutra.isInBattleArray = true;
            }
            if (assist2Sutra != null)
            {
                this.battleArraySutrasPos.Add(assist2Sutra.sutraId, new SutraPos(i, 4));
                assist2Sutra.isInBattleArray = true;
            }
        }

    }
    /// <summary>
    /// Needs InitBattleArrayData and SetOrderedBattleArray to have run, since the indexes and the
    /// item list are cleared without null checks. Clearing also empties the list object the caller
    /// passed to SetOrderedBattleArray, and the singleton is then dropped.
    /// </summary>
    public void ClearAll()
    {
        battleArrayCardPos.Clear();
        battleArraySutrasPos.Clear();
        battleArrayItems.Clear();
        currentItems.Clear();
        instance = null;
    }

    /// <summary>
    /// Finds the slot through the sutra index, then loads that slot's card. The result is null when
    /// the sutra is not indexed or when the slot's card id has no card.
    /// </summary>
    public Card GetSutraOwner(int sutraId)
    {
        Card card = null;
        SutraPos sutraPos = this.GetSutraPosInBattleArray(sutraId);
        if (sutraPos != null)
        {
            card = cardDataManager.GetCardById(battleArrayItems[sutraPos.cardSlotNo].cardId);
        }
        return card;
    }

    //得到卡牌在服务器端阵法里的位置
    public int GetCardPosInBattleArray(int cardId)
    {
        // Ids of 0 or below and ids missing from the index give -1. Otherwise the result is the
        // slot index recorded by InitBattleArrayData or ChangeCurrentBattleArrayItemCard.
        int cardPos = -1;
        if (cardId > 0 && this.battleArrayCardPos.ContainsKey(cardId))
        {
            cardPos = (int)this.battleArrayCardPos[cardId];
        }
        return cardPos;
    }
    //判断位置有没有被占用  true表示有占用
    public bool checkCardPosInBattleArray(int pos)
    {
        // Scans the index values and returns true at the first indexed card mapped to pos; an
        // empty index gives false.
        Dictionary<int, int>.KeyCollection cardIds =  battleArrayCardPos.Keys;
        foreach (int id in cardIds)
        {
            if (battleArrayCardPos[id] == pos)
            {
                return true;
            }  
        }
        return false;
    }
    //得到法宝在阵法里的位置
    public SutraPos GetSutraPosInBattleArray(int sutraId)
    {
        // Null means the sutra is not equipped in any slot.
        SutraPos sutraPos = null;
        if (this.battleArraySutrasPos.ContainsKey(sutraId))
        {
            sutraPos = this.battleArraySutrasPos[sutraId];
        }
        return sutraPos;
    }

    //阵容管理器里面换法宝
    public void ChangeSutraInBattleArray(Sutra sutra, int cardSlotNo, int sutraSlotNo)
    {
        // Frees the target slot first: its current sutra loses the flag and its index entry. If
        // the incoming sutra sits elsewhere, that slot is blanked and its entry removed before the
        // new position is added, so a sutra is indexed at most once. For example, sutra 9 at (0,1)
        // moved to (2,3) leaves item 0's weapon as 0 and maps 9 to (2,3). Passing null just
        // empties the slot.
        Sutra currentSutraInfo = GetSutraInfoInBattleArray(cardSlotNo, sutraSlotNo);

        if (currentSutraInfo != null)
        {
            currentSutraInfo.isInBattleArray = false;
            this.battleArraySutrasPos.Remove(currentSutraInfo.sutraId);
        }

        if (sutra != null)
        {

            SutraPos sutraPos = this.GetSutraPosInBattleArray(sutra.sutraId);
            if (sutraPos != null)
            {
                this.SetSutraInfoInBattleArray(null, sutraPos.cardSlotNo, sutraPos.sutraSlotNo);
                this.battleArraySutrasPos.Remove(sutra.sutraId);
            }
            this.battleArraySutrasPos.Add(sutra.sutraId, new SutraPos(cardSlotNo, sutraSlotNo));
        }

        // The id is written into the item only after the index has been updated, and a null sutra
        // writes 0.
        SetSutraInfoInBattleArray(sutra, cardSlotNo, sutraSlotNo);

        if (sutra != null)
        {
            sutra.isInBattleArray = true;
        }
    }

    //阵容管理器里面根据法宝槽位号取得法宝
    public Sutra GetSutraInfoInBattleArray(int cardSlotNo, int sutraSlotNo)
    {
        // cardSlotNo must be a valid item index. An unknown sutraSlotNo is logged and gives null.
        Sutra sutra = null;
        switch (sutraSlotNo)
        {
            case 1:
                sutra = sutraDataManager.GetSutraById(battleArrayItems[cardSlotNo].weapon);
                break;
            case 2:
                sutra = sutraDataManager.GetSutraById(battleArrayItems[cardSlotNo].armor);
                break;
            case 3:
                sutra = sutraDataManager.GetSutraById(battleArrayItems[cardSlotNo].assist1);
                break;
            case 4:
                sutra = sutraDataManager.GetSutraById(battleArrayItems[cardSlotNo].assist2);
                break;
            default:
                GLogger.Log("法宝槽位编号有误!" + sutraSlotNo);
                break;
        }
        return sutra;
    }

    //阵容管理器里面根据法宝槽位号得设置法宝
    private void SetSutraInfoInBattleArray(Sutra sutra, int cardSlotNo, int sutraSlotNo)
    {
        // A null sutra stores id 0, which is how a slot is emptied.
        int sutraId = 0;
        if (sutra != null)
        {
            sutraId = sutra.sutraId;
        }
        List<Sutra> packageSutras = sutraDataManager.GetPackageSutras(true);
        switch (sutraSlotNo)
        {
            case 1:
                battleArrayItems[cardSlotNo].weapon = sutraId;
                break;
            case 2:
                battleArrayItems[cardSlotNo].armor = sutraId;
                break;
            case 3:
                battleArrayItems[cardSlotNo].assist1 = sutraId;
                break;
            case 4:
                battleArrayItems[cardSlotNo].assist2 = sutraId;
                break;
            default:
                GLogger.Log("法宝槽位编号有误!");
                break;
        }
    }

    //获得当前阵法中的卡
    public List<Card> GetBattleArrayCards()
    {
        // Keeps slot order. Slots with id 0 or below are skipped, and so are ids that have no
        // card.
        List<Card> cards = new List<Card>();
        foreach (var battleArrayItem in battleArrayItems)
        {
            if (battleArrayItem.cardId <= 0)
            {
                continue;
            }
            Card card = cardDataManager.GetCardById(battleArrayItem.cardId);
            
            
            if (card != null)
            {
                cards.Add(card);
            }
        }
        return cards;
    }
    /// <summary>
    /// Returns the first card in slot order whose mark equals cardMark, or null if none matches.
    /// </summary>
    public Card GetBattleArrayCardsByMarkId(int cardMark)
    {
        foreach (var battleArrayItem in battleArrayItems)
        {
            if (battleArrayItem.cardId <= 0)
            {
                continue;
            }
            Card card = cardDataManager.GetCardById(battleArrayItem.cardId);


            if (card != null && card.mark == cardMark)
            {
                return card;
            }
        }
        return null;
    }

    public List<BattleArrayItem> GetBattleArrayItems()
    {
        return this.battleArrayItems;
    }
    /// <summary>
    /// An out-of-range index gives null instead of throwing.
    /// </summary>
    public BattleArrayItem GetBattleArrayItemByIndex(int index)
    {
        if (index < 0 || index >= battleArrayItems.Count)
        {
            return null;
        }
        return battleArrayItems[index];
    }

    //得到一个卡牌阵容法宝属性和
    public BattleArrayPropertySum GetSutraAndCardPropertySum(BattleArrayItem currentItem)
    {
        // With no card for the item, every stat keeps its default. Otherwise each stat is the
        // card's base value plus the pill, sutra, formation and sprite-skill extras.
        BattleArrayPropertySum sum = new BattleArrayPropertySum();
        Card card = CardDataManager.GetInstance().GetCardById(currentItem.cardId);
        if (card != null)
        {
            BattleArrayPropertySum propertySum = GetPropertySumExceptCard(currentItem);
            sum.blood = card.blood + propertySum.blood;
            sum.attack = card.atk + propertySum.attack;
            sum.phyDef = card.phyDef + propertySum.phyDef;
            sum.magicDef = card.magicDef + propertySum.magicDef;
            sum.critRate = card.critRate + propertySum.critRate;
            sum.critMultiple = card.critMultiple + propertySum.critMultiple;
            sum.opposeCrit = card.opposeCrit + propertySum.opposeCrit;
        }
        return sum;
    }
    private BattleArrayPropertySum AddPillProperty(BattleArrayPropertySum propertySum, BattleArrayItem currentItem)
    {
        // Pills are fetched by the item's slotNo, not by its position in the list.
        List<PillData> pills = PillDataManager.GetInstance().GetPillDataListByIndex(currentItem.slotNo);
        if (pills == null)
        {
            return propertySum;
        }
        for (int i = 0; i < pills.Count; i++)
        {
            PillData pill = pills[i];
            Prop prop = SQLiteDataManager.GetInstance().GetPropBySymbol(pill.propsSymbol);
            if (prop == null)
            {
                continue;
            }
            // attrKey[j] names the stat and attrValue[j] gives its amount. The loop is bounded by
            // attrValue, so attrKey must be at least as long.
            for (int j = 0; j < prop.attrValue.Length; j++)
            {
                AddProperty(propertySum, prop.attrKey[j], prop.attrValue[j]);
            }

        }
        return propertySum;
    }
    private BattleArrayPropertySum AddSutraBaseInfo(BattleArrayPropertySum sum, Sutra sutra)
    {
        // Adds the seven base stats of one sutra; it is called for each filled sutra slot.
        sum.blood += sutra.blood;
        sum.attack += sutra.atk;
        sum.phyDef += sutra.phyDef;
        sum.magicDef += sutra.magicDef;
        sum.critRate += sutra.critRate;
        sum.critMultiple += sutra.critMultiple;
        sum.opposeCrit += sutra.opposeCrit;
        return sum;
    }


    private BattleArrayPropertySum AddAllSutrasProperty(BattleArrayPropertySum propertySum, BattleArrayItem currentItem)
    {
        // A lookup that gives null, such as an empty slot, adds nothing.
        Sutra weapon = sutraDataManager.GetSutraById(currentItem.weapon);
        if (weapon != null)
        {
            propertySum = AddSutraBaseInfo(propertySum, weapon);
        }
        Sutra armor = sutraDataManager.GetSutraById(currentItem.armor);
        if (armor != null)
        {
            propertySum = AddSutraBaseInfo(propertySum, armor);
        }
        Sutra assist1 = sutraDataManager.GetSutraById(currentItem.assist1);
        if (assist1 != null)
        {
            propertySum = AddSutraBaseInfo(propertySum, assist1);
        }
        Sutra assist2 = sutraDataManager.GetSutraById(currentItem.assist2);
        if (assist2 != null)
        {
            propertySum = AddSutraBaseInfo(propertySum, assist2);
        }

        return propertySum;
    }
    private BattleArrayPropertySum AddFormProperty(BattleArrayPropertySum propertySum, BattleArrayItem currentItem)
    {
        // Uses the player's last used formation. If the item's slot is not placed in it (pos -1),
        // no formation bonus is added.
        int formationId = PlayerDataManager.GetInstance().GetPlayerInfo().lastForm;
        Form form = PlayerDataManager.GetInstance().GetForm(formationId, 1);
        int pos = form.getFormPosBySlot(currentItem.slotNo);
        if (pos == -1)
        {
            return propertySum;
        }
        Formation formationInfo = SQLiteDataManager.GetInstance().GetFormation(formationId);
        FormationUpgrade formationUpgradeInfo = SQLiteDataManager.GetInstance().GetFormationUpgrade(form.symbol, form.level);
        if (formationInfo == null || formationUpgradeInfo == null)
        {
            return propertySum;
        }
        // The base-effect buff applies to every placed card. The PE buff applies only when the
        // formation's value at this card's position equals the upgrade's PEIndex.
        int peIndex = GetPEIndex(formationInfo, pos);
        Buff buff = SQLiteDataManager.GetInstance().GetBuffBySymbol(formationUpgradeInfo.baseEffect);
        if (buff != null)
        {
            AddProperty(propertySum, buff.actionType, buff.changeValue);
        }
        if (formationUpgradeInfo.PEIndex == peIndex)
        {
            Buff buffPE = SQLiteDataManager.GetInstance().GetBuffBySymbol(formationUpgradeInfo.PE);
            if (buffPE != null)
            {
                AddProperty(propertySum, buffPE.actionType, buffPE.changeValue);
            }
        }
        return propertySum;
    }
    private BattleArrayPropertySum AddSpriteSkillProperty(BattleArrayPropertySum propertySum)
    {
        // Learned sprite skills add blood, attack and both defences equally to every slot; crit
        // stats are untouched.
        List<Skill> mSpriteSkillList = SpriteSkillDataManager.GetInstance().GetLearnedSpriteSkill();
        if (mSpriteSkillList == null || mSpriteSkillList.Count <= 0)
        {
            return propertySum;
        }
        for(int i = 0;i<mSpriteSkillList.Count;i++){
            SpriteSkillData spriteSkillData = SQLiteDataManager.GetInstance().GetSpriteSkillData(mSpriteSkillList[i].symbol);
            propertySum.blood += spriteSkillData.blood;
            propertySum.attack += spriteSkillData.atk;
            propertySum.phyDef += spriteSkillData.phydef;
            propertySum.magicDef += spriteSkillData.magicdef;
        }
           
        return propertySum;
    }
    private int GetPEIndex(Formation formationInfo, int position)
    {
        // position is 1-based, so position 3 reads position3; values outside 1 to 6 fall outside
        // the array.
        int[] positions = new int[6] { formationInfo.position1, formationInfo.position2, formationInfo.position3, formationInfo.position4, formationInfo.position5, formationInfo.position6 };
        return positions[position - 1];
    }

    private BattleArrayPropertySum AddProperty(BattleArrayPropertySum propertySum, int type, int value)
    {
        // Type ids not listed here leave the sum unchanged.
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

    //改
    public void ChangeCurrentBattleArrayItemCard(Card card)
    {
        // Works on the slot at currentItemIndex. If the old card is indexed, the new card takes
        // its recorded position; otherwise it is indexed at currentItemIndex. The new card must
        // not already be in the index, or Add throws. The in-formation flag moves from the old
        // card to the new one, and the item's cardId is overwritten last.
        BattleArrayItem currentItem = GetBattleArrayItemByIndex(currentItemIndex);
        GLogger.Log("============ChangeCurrentBattleArrayItemCard============" + currentItemIndex);
        int pos = -1;
        if (battleArrayCardPos.ContainsKey(currentItem.cardId))
        {
            pos = battleArrayCardPos[currentItem.cardId];
            battleArrayCardPos.Remove(currentItem.cardId);
            battleArrayCardPos.Add(card.cardId, pos);
        }
        else {
            battleArrayCardPos.Add(card.cardId, currentItemIndex);
        }
        //修改卡状态
        Card oldCard = CardDataManager.GetInstance().FindCardInPackage(currentItem.cardId);
        if (oldCard != null)
        {
            oldCard.isInBattleArray = 0;
        }
        // The new card must be in the package, since its flag is set without a null check.
        Card newCard = CardDataManager.GetInstance().FindCardInPackage(card.cardId);
        newCard.isInBattleArray = 1;
        currentItem.cardId = card.cardId;
    }
    public BattleArrayItem FindBattleArrayItemInOrderedBattleArray(int cardId)
    {
        // Returns the first item holding cardId, or null if none does.
        BattleArrayItem currentArray = battleArrayItems.Find(obj => { return obj.cardId == cardId; });
        return currentArray;
    }
    public void DeleteCardInBattleArray(int cardId)
    {
        // Only the item's cardId is zeroed; the card index and the card's in-formation flag keep
        // their values.
        int size = battleArrayItems.Count;
        for (int i = 0; i < size; i++)
        {
            BattleArrayItem battleArray = battleArrayItems[i];
            if (battleArray.cardId == cardId)
            {
                battleArray.cardId = 0;
                return;
            }
        }

    }

    /// <summary>
    /// Writes changeSutraId into the given sutra slot of every item whose cardId equals
    /// changeSutraId; slot numbers outside 1 to 4 change nothing.
    /// </summary>
    public void ModifySutraIdInOrderedBattleArray(int slotNO, int changeSutraId)
    {
        int size = battleArrayItems.Count;
        for (int i = 0; i < size; i++)
        {
            var item = battleArrayItems[i];
            if (changeSutraId == item.cardId)
            {
                if (slotNO == 1) { item.weapon = changeSutraId; }
                else if (slotNO == 2) { item.armor = changeSutraId; }
                else if (slotNO == 3) { item.assist1 = changeSutraId; }
                else if (slotNO == 4) { item.assist2 = changeSutraId; }
            }
        }
    }

    public List<BattleArrayItem> GetOrderedBattleArray()
    {
        return this.battleArrayItems;
    }

    /// <summary>
    /// Stores the caller's list itself, so later edits through this manager change that list too;
    /// call this before InitBattleArrayData.
    /// </summary>
    public void SetOrderedBattleArray(List<BattleArrayItem> array)
    {
        this.battleArrayItems = array;
    }

    public bool GetEmptySutraSlot()
    {
        SutraType sType = new SutraType();
        // Scans the first six items, which must exist because GetBattleArrayItemByIndex gives null
        // past the end. Returns true as soon as an occupied item has an empty sutra slot for which
        // GetEmptySutraPos finds an unowned sutra.
        for (int i = 0; i < 6; i++)
        {
            BattleArrayItem orderedItem = GetBattleArrayItemByIndex(i);
            if (orderedItem.cardId == 0)
            {
                continue;
            }
            bool[] sutraEmptyFlags = new bool[4];
            if (orderedItem.weapon == 0)
            {
                sutraEmptyFlags[0] = GetEmptySutraPos(i, 1);
            }
            if (orderedItem.armor == 0)
            {
                sutraEmptyFlags[1] = GetEmptySutraPos(i, 2);
            }
            if (orderedItem.assist1 == 0)
            {
                sutraEmptyFlags[2] = GetEmptySutraPos(i, 3);
            }
            if (orderedItem.assist2 == 0)
            {
                sutraEmptyFlags[3] = GetEmptySutraPos(i, 3);
            }

            bool isSutraEmptyFlags = sutraEmptyFlags[0] || sutraEmptyFlags[1] || sutraEmptyFlags[2] || sutraEmptyFlags[3];
            if (isSutraEmptyFlags)
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Location of an equipped sutra: cardSlotNo is the item index, and sutraSlotNo is 1 to 4 as in
    /// GetSutraInfoInBattleArray.
    /// </summary>
    public class SutraPos
    {
        public int cardSlotNo = -1;
        public int sutraSlotNo = -1;
        public SutraPos(int cardSlotNo, int sutraSlotNo)
        {
            this.cardSlotNo = cardSlotNo;
            this.sutraSlotNo = sutraSlotNo;
        }
    }
    public bool GetEmptySutraPos(int slotIndex, int type)
    {
        // True if any sutra of this type has no owner name; an empty list gives false.
        List<Sutra> sutras = SutraDataManager.GetInstance().GetSutrasSpecialType(type);
        for (int i = 0; i < sutras.Count; i++)
        {

            //调用一个外部方法 如果表中有一个卡牌与法宝的对应关系 并且有卡牌ID 那么把卡牌和法宝的名字保存一张表里  这个方法可以直接通过法宝ID拿到这张表 然后取到名字
            //如果名字为空 则表示没有卡牌对应
            if (sutras[i].GetOwnerName() == null)
            {
                return true;
            }
        }
        return false;
    }
    public int GetFightPower(BattleArrayItem currentItem)
    {
        // With no card the score is 0. Otherwise it is card.GetFightPower plus the score of the
        // extra stats. critRate is cast to int, so any fraction is dropped, and the last two
        // arguments are fixed at 0 and 0f.
        Card card = CardDataManager.GetInstance().GetCardById(currentItem.cardId);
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
    public BattleArrayPropertySum GetPropertySumExceptCard(BattleArrayItem currentItem)
    {
        // Sums pills, sutras, formation and sprite skills in turn; each step only adds, so the
        // order does not change the totals.
        BattleArrayPropertySum sum = new BattleArrayPropertySum();
        sum = AddPillProperty(sum, currentItem);
        sum = AddAllSutrasProperty(sum, currentItem);
        sum = AddFormProperty(sum, currentItem);
        sum = AddSpriteSkillProperty(sum);
        return sum;
    }

}
