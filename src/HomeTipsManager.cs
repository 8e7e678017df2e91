/*
 * Collects the red-dot style "something new" flags for home-screen entries, keyed by the integer
 * codes in MsgType. GetHasNewMsgFlag answers a code in one of three ways: from a boolean kept
 * here, from a live query to another manager (player, prop, task, battle-array or function-open
 * data), or by OR-ing several child flags into one parent. SetHasNewMsgFlag stores a boolean here,
 * or writes 1 or 0 into the matching PlayerDataManager status for the vip gift, sign and tower
 * codes. Other managers push flags in as server messages, timers and list loads arrive.
 */
using UnityEngine;

public class HomeTipsManager 
{
    /// <summary>
    /// Created on the first GetInstance call and kept for the rest of the run; the flags below
    /// belong to that one object.
    /// </summary>
    public static HomeTipsManager instance = null;
    /// <summary>
    /// Each stored flag starts false and changes only through SetHasNewMsgFlag or a direct write to
    /// the public field.
    /// </summary>
    public bool isFriendMsg =false;
    public bool isActivityMsg = false;
    public bool isFightReportMsg = false;
    public bool isFriendCanReceive = false;
    public bool isFusion = false;
    public bool isFreeCard = false;
    public bool isBuyVipGift = false;
    public bool isEmptySutraSlot = false;
    public bool isCanUseProp = false;
    public bool istarGiftStatus = false;
    public bool isCardPackge = false;
    public bool isSutraPackge = false;
    public bool isPropPackge = false;
    public bool isMessage = false;
    public bool isSpriteSkill = false;
    public bool isSnatchFusion = false;
    public static HomeTipsManager GetInstance()
	{
        if (instance == null)
        {
            instance = new HomeTipsManager();
        }    
        return instance;
	}
    /// <summary>
    /// A code not listed here falls to default and reads false. A code the setter has no case for,
    /// such as MARKET_TYPE, TASK_TYPE or SPLENDID_TYPE, can only be read, because its value is
    /// computed from other managers on every call.
    /// </summary>
    public bool GetHasNewMsgFlag(int type)
    {
        bool flag = false;
        switch (type)
        {
            case MsgType.FRIEND_TYPE:
                flag = isFriendMsg;
                break;
            case MsgType.ACTIVITY_TYPE:
                flag = isActivityMsg;
                break;
            case MsgType.FIGHTREPORT_TYPE:
                flag = isFightReportMsg;
                break;
            case MsgType.FRIEND_RECEIVE_TYPE:
                flag = isFriendCanReceive;
                break;
            case MsgType.FUSION_TYPE:
                flag = isFusion;
                break;
            case MsgType.BUB_VIP_GIFT_TYPE:
                // The VIP gift, sign and tower tips read their state from PlayerDataManager and
                // keep no copy here. Any nonzero status counts as set, so login data passed to
                // SetStatus and SetHasNewMsgFlag both affect these tips.
                flag = (PlayerDataManager.GetInstance().vipGiftStatus != 0) ? true : false; 
                break;
            case MsgType.GET_CARD_TYPE:
                flag = isFreeCard || PropDataManager.GetInstance().CanGetCard();
                break;
            case MsgType.MARKET_TYPE:
                // The shop tip ORs the free-card and VIP-gift sources. For example, with no free
                // card, CanGetCard false and vipGiftStatus 2, the result is true.
                flag = PropDataManager.GetInstance().CanGetCard() || isFreeCard || PlayerDataManager.GetInstance().vipGiftStatus != 0;
                break;
            case MsgType.SPLENDID_TYPE:
                flag = PlayerDataManager.GetInstance().GetSplendidStatus();
                break;
            case MsgType.BATTLEARRY_TYPE:
                flag = BattleArrayDataManager.GetInstance().GetEmptySutraSlot();
                break;
            case MsgType.PACKAGE_TYPE:
                // The parent package tip is lit if isCanUseProp or any of the three tab flags is
                // set. Setting PACKAGE_TYPE writes only isCanUseProp, so clearing it leaves the
                // tab flags, and the parent can stay lit.
                flag = isCanUseProp || isCardPackge || isSutraPackge || isPropPackge;             
                break;
            case MsgType.PACKAGE_TYPE_CARD:
                flag = isCardPackge;
                break;
            case MsgType.PACKAGE_TYPE_SUTRA:
                flag = isSutraPackge;
                break;
            case MsgType.PACKAGE_TYPE_PROP:
                flag = isPropPackge;
                break;
            case MsgType.STAR_GIFT_STATUS:
                flag = istarGiftStatus;
                break;
            case MsgType.SIGN_TYPE:
                // Lit either when the sign status is nonzero and checkOpenFunction(3,false)
                // passes, or when FunctionOpenMngr reports state 3 on its own.
                flag = (PlayerDataManager.GetInstance().signStatus != 0 && GameUtils.checkOpenFunction(3,false)) || FunctionOpenMngr.GetInstance().GetFunctionState(3);
                break;
            case MsgType.TOWER_STATUS:
                flag = (PlayerDataManager.GetInstance().towerGiftStatus != 0) ? true : false;
                break;
            case MsgType.TASK_TYPE:
                flag = TaskDataManager.GetInstance().isAchievementTip() || TaskDataManager.GetInstance().isEverydayTip();
                break;
            case MsgType.TASK_ACHIEVEMENT:
                flag = TaskDataManager.GetInstance().isAchievementTip();
                break;
            case MsgType.MESSAGE_TYPE:
                flag = isMessage;
                break;
            case MsgType.SPRITE_SKILL_TYPE:
                // The parent sprite tip is the OR of the two child codes 171 and 172, and cannot
                // be set directly.
                flag = isSpriteSkill || isSnatchFusion;
                break;
            case MsgType.SPRITE_SKILL_ACTIVE_TPYE:
                flag = isSpriteSkill;
                break;
            case MsgType.SPRITE_SNATCH_TYPE:
                flag = isSnatchFusion;
                break;
            default:
                break;
        }
        return flag;
    }
    /// <summary>
    /// Only the cases below change state; any other code, including the aggregate and computed
    /// codes, is ignored.
    /// </summary>
    public void SetHasNewMsgFlag(int type, bool value)
    {
        switch (type)
        {
            case MsgType.FRIEND_TYPE:
                isFriendMsg = value;
                break;
            case MsgType.ACTIVITY_TYPE:
                isActivityMsg = value;
                break;
            case MsgType.FIGHTREPORT_TYPE:
                isFightReportMsg = value;
                break;
            case MsgType.FRIEND_RECEIVE_TYPE:
                isFriendCanReceive = value;
                break;
            case MsgType.FUSION_TYPE:
                isFusion = value;
                break;
            case MsgType.GET_CARD_TYPE:
                isFreeCard = value;
                break;
            case MsgType.BUB_VIP_GIFT_TYPE:
                // Writes 1 or 0 into PlayerDataManager rather than a local flag, so the getter's
                // nonzero check reads the value back.
                PlayerDataManager.GetInstance().vipGiftStatus = value ? 1 : 0;
                break;
            case MsgType.BATTLEARRY_TYPE:
                isEmptySutraSlot = value;
                break;
            // Only the use-prop part of the package tip is written here; the tab flags have their
            // own codes.
            case MsgType.PACKAGE_TYPE:
                isCanUseProp = value;
                break;
            case MsgType.STAR_GIFT_STATUS:
                istarGiftStatus = value;
                break;
            case MsgType.PACKAGE_TYPE_CARD:
                isCardPackge = value;
                break;
            case MsgType.PACKAGE_TYPE_PROP:
                isPropPackge = value;
                break;
            case MsgType.PACKAGE_TYPE_SUTRA:
                isSutraPackge = value;
                break;
            case MsgType.SIGN_TYPE:
                PlayerDataManager.GetInstance().signStatus = value ? 1 : 0;
                break;
            case MsgType.TOWER_STATUS:
                PlayerDataManager.GetInstance().towerGiftStatus = value ? 1 : 0;
                break;
            case MsgType.MESSAGE_TYPE:
                isMessage = value;
                break;

            case MsgType.SPRITE_SKILL_ACTIVE_TPYE:
                isSpriteSkill = value;
                break;
            case MsgType.SPRITE_SNATCH_TYPE:
                isSnatchFusion = value;
                break;

            default:
                break;
        }
    }	
}
