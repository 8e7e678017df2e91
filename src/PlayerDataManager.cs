/*
 * Central store of the signed-in player's state. It holds the Player record, forms, package and
 * history data, login-time statuses and two regeneration countdowns. Server pushes registered
 * through registerPushData and registerStatusPushData feed in resource gains, a login-elsewhere
 * alert and activity or fight-report tips for HomeTipsManager. Resource changes post through
 * NotificationManager and updateTime so the UI redraws. SetPlayerInfo must run before any method
 * that reads playerData fields, and SetStatus before the splendid-status methods.
 */
using UnityEngine;
using System.Collections.Generic;

public class PlayerDataManager {

    private static PlayerDataManager instance = null;
    private Player playerData;
    private List<int> cardHistory;
    private List<int> sutraHistory;

    private List<FactionInviteData> factionInviteData;
    private FactionListItemData factionListItemData;

    private Form[] formArray;
    private PackageData packageData;

    private TaskAwardData taskAwardData;
	public UpdateUITime updateTime;
    public bool isDisplayBillboard = false;
    private int eliteResetTimes;
    public System.DateTime openServerDate;
    /// <summary>
    /// Written at login by SetStatus and, as 1 or 0, by HomeTipsManager; any nonzero value lights
    /// the VIP gift tip.
    /// </summary>
    public int vipGiftStatus { set; get; }

    public int signStatus{ set; get; }
    private int HSDTimes      = 0;     //回神丹的次数
    public bool islogin = false;
    public List<ChatData> chatInfo;
    public int soulForceTimes{ set; get; }
    public int monthCardLeftDay { set; get; }

    public static PlayerDataManager GetInstance()
    {
        if (instance == null)
        {
            instance = new PlayerDataManager();
        }
        return instance;
    }
    private int freeDrawTime;

    private List<SplendidStatus> getSAStatus;
    public int towerGiftStatus{ set; get; }
    /// <summary>
    /// Both countdowns are reset here, so a new instance created after ClearAll starts with fresh
    /// timers.
    /// </summary>
    private PlayerDataManager() {
        resetDeityPowerTime();
        resetSoulForceTime();
    }

    //清理所有数据
    public void ClearAll()
    {
        // Everything else is lost with the dropped instance, because the next GetInstance builds a
        // new one.
        playerData = null;
        instance = null;
    }

    //返回用户信息
    public Player GetPlayerInfo()
    {
        return playerData;
    }
    #region 推送

    public void registerPushData()
    {
        // Registers the two resource-gain pushes; each payload's value is treated as an amount to
        // add.
        NetManager.PlayerDataReq.GetInstance().registerReceiveMsg(receiveAddShenShi);
        NetManager.PlayerDataReq.GetInstance().registerSoulForceReceiveMsg(receiveAddSoulFource);
    }

    /// <summary>
    /// Countdown used with deity power: renderReduceTime lowers it while remainderDP is under its
    /// cap, and addShenshi resets it to 360.
    /// </summary>
    public float leftTime = 360.0f;
    private void receiveAddShenShi(EventBase eb)
    {
        var data = eb.eventValue;
        if (data != null)
        { 
            CommonResult<ShenshiDataPush> retResult = (CommonResult<ShenshiDataPush>)data;
            addShenshi(retResult.data.deityPower);
        }
    }
    private void receiveAddSoulFource(EventBase eb)
    {
        var data = eb.eventValue;
        if (data != null)
        { 
            CommonResult<SoulForceDataPush> retResult = (CommonResult<SoulForceDataPush>)data;
            AddSoulForce(retResult.data.soulForce);
        }
    }

    public void registerStatusPushData()
    {
        NetManager.PlayerDataReq.GetInstance().registerLoginControllerMsg(receiveStatusError);
        NetManager.PlayerDataReq.GetInstance().registerXianMeiMsg(receiveXianMei);
        NetManager.PlayerDataReq.GetInstance().registerFightReportMsg(receiveFightReport);
    }
    //接收登陆控制消息
    private void receiveStatusError(EventBase eb)
    {
        // Only code 200 raises the alert; other codes are ignored.
        var data = eb.eventValue;
        if (data != null)
        {
            CommonResult<LoginStatus> retResult = (CommonResult<LoginStatus>)data;
            if (retResult.code == 200)
            {
                AlertConfirmController.GetInstance().pushAlertMsg("您的账号已在其他地方登陆",ErrorCallBack,null,null,true);
            }
        }
    }
    private void ErrorCallBack(bool gb){
        // Runs in this order: quit, disconnect, clear all data, remove shared objects, then return
        // to the login scene. The bool argument is ignored.
        Application.Quit();
        ConnectionManager.GetInstance().ReLoginAndDisconnect();
        GameUtils.ClearAllData();
        GameUtils.RemovePublicgameobject();
        SceneSwitch.GetInstance().toLogin();
    }
    private void receiveXianMei(EventBase eb)
    {
        var data = eb.eventValue;
        if (data != null)
        {

            CommonResult<bool> retResult = (CommonResult<bool>)data;
            if (retResult.code == 200)
            {
                // A true payload lights the activity tip and sets activityStatus to 1. A false
                // payload clears the tip but leaves activityStatus as it was.
                if (retResult.data)
                {
                    
                    HomeTipsManager.GetInstance().SetHasNewMsgFlag(MsgType.ACTIVITY_TYPE, true);
                    GetInstance().GetPlayerInfo().activityStatus = 1;
                }
                else
                {
                    HomeTipsManager.GetInstance().SetHasNewMsgFlag(MsgType.ACTIVITY_TYPE, false);
                }

            }

        }
    }

    private void receiveFightReport (EventBase eb)
    {
        var data = eb.eventValue;
        if (data == null)
        {
            GLogger.LogError("receiveFightReport obj == null");
            return;
        }
        CommonResult<bool> retResult = (CommonResult<bool>)data;
        if (retResult.code == 200)
        {
            // Only lights the tip; nothing in this class clears it.
            HomeTipsManager.GetInstance().SetHasNewMsgFlag(MsgType.FIGHTREPORT_TYPE, true);
        }
    }
    #endregion

    public void UpdatePlayerStone(int stone)
    {
        playerData.soulStone = stone;
        NotificationManager.GetInstance().PostNotification();
    }

    public void UpdatePlayerSilver(int silver)
    {
        playerData.soulPower = silver;
        NotificationManager.GetInstance().PostNotification();
    }

    public void AddPlayerRemainderDP(int gap)
    {
        // Capped at deityPower but with no lower limit. For example, remainderDP 95 with
        // deityPower 100 and gap 10 gives 100.
        playerData.remainderDP += gap;
        if (playerData.remainderDP > playerData.deityPower)
        {
            playerData.remainderDP = playerData.deityPower;
        }
        NotificationManager.GetInstance().PostNotification();
    }
    public void updatePlayerInfo(Player player)
    {
        // Copies only these fields onto the existing record and keeps the rest. It needs
        // SetPlayerInfo to have run first, and unlike SetPlayerInfo it resets neither timer.
        int preLevel = playerData.level;
        playerData.level = player.level;
        playerData.currentExp = player.currentExp;
        playerData.soulPower = player.soulPower;
        playerData.soulStone = player.soulStone;
        playerData.deityPower = player.deityPower;
        playerData.remainderDP = player.remainderDP;
        playerData.soulForce = player.soulForce;
        // A level gain makes FunctionOpenMngr rebuild its state.
        if (preLevel < player.level)
        {
            FunctionOpenMngr.GetInstance().Init();
        }
    }
    public bool isUpgrade(int newLevel)
    {
        return playerData.level < newLevel;
    }

    public void addShenshi(int gap)
    {
        // A pushed gain restarts the deity power countdown before the amount is added and capped.
        resetDeityPowerTime();
        AddPlayerRemainderDP(gap);
        GetInstance().GetPlayerInfo().remainderDP = playerData.remainderDP;
        if (updateTime != null)
        {
            updateTime();
        }
        int shenshiNofifyStatus = PlayerPrefsManager.GetInstance().playerData.ShenShiStatus;
        if (shenshiNofifyStatus != 1 && playerData.remainderDP >= playerData.deityPower)
        {
        }

    }

    public void shenShiNotification(string noticeType, string noticeMessage)
    {
        try
        {
            // Calls a method on the current Unity Android activity with fixed arguments; the two
            // parameters are not used, and any exception from the Java bridge is caught and
            // ignored.
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("shenShiMan", new object[]{"0",""});
        }
        catch(System.Exception)
        {

        }
    }


    private void resetDeityPowerTime()
    {
        leftTime = 360.0f;
    }
    private void AddPlayerSoulForce(int value)
    {
        playerData.soulForce += value;
        // soulForceMax stays 0 until SetPlayerInfo loads it, so before that any positive total is
        // cut to 0.
        if (playerData.soulForce > soulForceMax)
        {
            playerData.soulForce = soulForceMax;
        }
        NotificationManager.GetInstance().PostNotification();
    }
    public void AddSoulForce(int soulForce)
    {
        resetSoulForceTime();
        AddPlayerSoulForce(soulForce);
        if (updateTime != null)
        {
            updateTime();
        }
    }
    /// <summary>
    /// Countdown used with soul force, reset to 1800 by resetSoulForceTime.
    /// </summary>
    public float soulForceLeftTime;
    private int soulForceMax = 0;
    private void resetSoulForceTime()
    {
        soulForceLeftTime = 1800f;
    }
    /// <summary>
    /// Each call lowers a countdown only while its resource is below the cap, and does not add any
    /// resource itself. A countdown must go below 0 before it wraps; for example, leftTime at 0
    /// becomes -1 and is then reset to 360. updateTime runs on every call that gets past the null
    /// check.
    /// </summary>
    public void renderReduceTime()
    {
        if (playerData == null)
        {
            return;
        }
        if (playerData.remainderDP < playerData.deityPower)
        {
            leftTime--;
        }
        if (playerData.soulForce < soulForceMax)
        {
            soulForceLeftTime--;
        }
        if (leftTime < 0)
        {
            resetDeityPowerTime();

        }
        if (soulForceLeftTime < 0)
        {
            resetSoulForceTime();

        }
        if (updateTime != null)
        {
            updateTime();
        }
    }

    public int GetEliteResetTimes()
    {
        return eliteResetTimes;
    }

    public void SetEliteResetTimes(int eliteResetTimes)
    {
        this.eliteResetTimes = eliteResetTimes;
    }
    public int GetHuiShenDanTimes()
    {
        return this.HSDTimes;
    }
    public void SetHuiShenDanTimes(int HSDTimes )
    {
        this.HSDTimes = HSDTimes;
    }
    public bool isGrownUp(int guideId)
    {
        if (playerData == null)
        {
            return false;
        }
        // True only when the current guide id equals guideId and GuideController accepts it for
        // the player's level.
        if ( MyApp.GetInstance().currGuideId == guideId && GuideController.GetInstance().CheckGuideLevel(guideId) )
        {
            return true;
        }
        return false;
    }

    public TaskAwardData GetTaskAwardData()
    {
        return taskAwardData;
    }

    public void SetTaskAwardData(TaskAwardData taskAwardData)
    {
        this.taskAwardData = taskAwardData;
    }

    public List<FactionInviteData> GetFactionInviteDataList()
    {
        return factionInviteData;
    }

    public void SetFactionInviteDataList(List<FactionInviteData> factionInviteData)
    {
        this.factionInviteData = factionInviteData;
    }
    public FactionListItemData GetFactionListItemData()
    {
        return factionListItemData;
    }

    public void SetFactionListItemData(FactionListItemData factionListItemData)
    {
        this.factionListItemData = factionListItemData;
    }
    public PackageData GetPackageData()
    {
        return packageData;
    }

    public void SetPackageData(PackageData packageData)
    {
        this.packageData = packageData;
    }

    public void SetPlayerInfo(Player player)
    {
        // Both countdowns restart whenever a new record is stored.
        resetDeityPowerTime();
        resetSoulForceTime();
        // On the first call preLevel equals the new level, so FunctionOpenMngr is not rebuilt;
        // reputation and contribute start at 0.
        int preLevel = player.level;
        int reputation = 0;
        int contribute = 0;
        string userId = string.Empty;
        if( playerData != null)
        {
            preLevel = playerData.level;
            reputation = playerData.reputation;
            contribute = playerData.contribute;
            userId = playerData.userId;
        }
        // The new object replaces the old one, but reputation, contribute and, when the new userId
        // is null or empty, userId are carried over from the previous record.
        playerData = player;
        playerData.reputation = reputation;
        playerData.contribute = contribute;
        if (player.userId == null || player.userId == string.Empty)
        {
            playerData.userId = userId;
        }
        if (preLevel < player.level)
        {
            FunctionOpenMngr.GetInstance().Init();
        }

        // Loads the soul force cap used by AddPlayerSoulForce and renderReduceTime.
        soulForceMax =  SQLiteDataManager.GetInstance().GetConstInt(9, 1);

    }

    public Form[] GetFormArray()
    {
        return formArray;
    }

    public void SetFightPower(int fightPower)
    {
        playerData.fightingPower = fightPower;
    }

    public void SetFormArray(Form[] _formArray, int type = 1)    //type 1 布阵  2 悟道
    {
        // The type argument is not used; the array holds forms of every type, told apart by each
        // form's own type.
        formArray = _formArray;
    }

    public Form GetForm(int formSymbol,int type = 1)
    {

        // Returns the first form with both the same symbol and the same type, or null.
        foreach (Form form in formArray)
        {
            if (formSymbol == form.symbol && type == form.type)
            {
                return form;
            }
        }

        return null;
    }

    public void SetForm(Form data , int type =1)
    {
        // Replaces every entry that matches both symbol and type; data whose symbol and type match
        // nothing is dropped.
        for (int i = 0; i < formArray.Length; i++)
        {
            if (data.symbol == formArray[i].symbol && type == formArray[i].type)
            {
                formArray[i] = data;
            }
        }
    }
    
    


    /// <summary>
    /// 获得图鉴记录
    /// </summary>
    public void GetIllustrationHistory()
    {

        // Asynchronous. The sprite skill calculation runs when the reply arrives, after the
        // histories are stored if the reply has data, and still runs when it has none.
        NetManager.IllustrationDataReq.GetIllustrationHistorys(playerData.playerId, (EventBase eb) =>
        {
            var data = eb.eventValue;
            if (data != null)
            {
                CommonResult<IllustrationHistory> retResult = (CommonResult<IllustrationHistory>)data;
                SetCardHistory(retResult.data.GetCardHistory());
                SetSutraHistory(retResult.data.GetSutraHistory());

            }
            SpriteSkillDataManager.GetInstance().CalculateSpriteSkillActive();
        });
    }

    public List<int> GetCardHistory()
    {
        return cardHistory;
    }

    public void SetCardHistory(List<int> cardhistory)
    {
        this.cardHistory = cardhistory;
    }
    public void AddCardHistory(int symbol)
    {
        // Before the history has loaded, additions are ignored. After that, a symbol is added only
        // once.
        if ( cardHistory == null)
        {
            return;
        }
        bool find = false;
        for (int i = 0; i < cardHistory.Count; i++)
        {
            if (cardHistory[i] == symbol)
            {
                find = true;
                break;
            }
        }
        if (!find)
        {
            cardHistory.Add(symbol);
        }
    }
    public List<int> GetSutraHistory()
    {
        return sutraHistory;
    }

    public void SetSutraHistory(List<int> sutrahistory)
    {
        this.sutraHistory = sutrahistory;
    }
    public void reducePlayerSoulStone(int reduceNum)
    {
        int currSoulStone = GetPlayerInfo().soulStone;
        int newSoulStone = currSoulStone - reduceNum;
        // Floored at 0; for example, 30 stones minus 50 gives 0.
        GetPlayerInfo().soulStone = newSoulStone <= 0 ? 0 : newSoulStone;
    }
    public void reduceAndAddPlayerDeityPower(int reduceNum)
    {
        int currDP = GetPlayerInfo().remainderDP;
        // Adds its argument, so a negative value reduces. The result is floored at 0, with no
        // upper cap.
        int newDP = currDP + reduceNum;
        GetPlayerInfo().remainderDP = newDP <= 0 ? 0 : newDP;
    }
    public void reducePlayerMoney(int reduceNum)
    {
        int currMoney = GetPlayerInfo().soulPower;
        int newMoney = currMoney - reduceNum;
        GetPlayerInfo().soulPower =( newMoney <= 0 ? 0 : newMoney);
    }
    public void addPlayerExp(int addNum)
    {
        int currExp = GetPlayerInfo().currentExp;
        int newExp = currExp + addNum;
        GetPlayerInfo().currentExp = ( newExp <= 0 ? 0 : newExp);
    }
    public int getLeftSpaceInPackage(int type)
    {
        // Needs SetPackageData first. The result can be negative when a stock is above its total;
        // an unknown type gives 0.
        PackageData packageData = GetPackageData();
        if (type == 1)
        {
            //card
            int cardGrid = CardDataManager.GetInstance().GetCardGrid();
            
            return packageData.cardTotal - cardGrid;
        }
        else if (type == 2)
        {
            //sutra 
            int sutraCount = SutraDataManager.GetInstance().GetPackageSutras().Count;
           
            return packageData.sutraTotal - sutraCount;
        }
        else if (type == 3)
        {
            //prop 
            
            return PropDataManager.GetInstance().GetPropLeftHowManyGrid();
        }
        


        return 0;
    }

    /// <summary>
    /// 设置免费抽卡的剩余时间
    /// </summary>
    public void SetFreeCardLeftTime(int freeCardleftTime)
    {
        // Integer division: 5500 gives 5 and 999 gives 0. A 0 result leaves the free-card tip
        // unchanged, and the next ReduceFreeCardLeftTime call lights it.
        freeDrawTime = freeCardleftTime/1000;
        if (freeDrawTime > 0)
        {
            HomeTipsManager.GetInstance().SetHasNewMsgFlag(MsgType.GET_CARD_TYPE, false);
        }
    }

    /// <summary>
    /// 减少免费抽卡时间
    /// </summary>
    public void ReduceFreeCardLeftTime()
    {
        // Each call takes one from the counter. Once it is 0, every further call sets the
        // GET_CARD_TYPE tip to true again.
        if (freeDrawTime > 0)
        {
            freeDrawTime--;
        }
        else
        {
            HomeTipsManager.GetInstance().SetHasNewMsgFlag(MsgType.GET_CARD_TYPE, true);
        }
    }

    /// <summary>
    /// 登陆时设置
    /// </summary>
    public void SetStatus(PlayerInfoWhenLogin data)
    {

        vipGiftStatus = data.vipGiftStatus;
        signStatus = data.signStatus;
        // The list is stored by reference. SetSplendidStatus and the typed GetSplendidStatus need
        // it to be non-null.
        getSAStatus = data.getSAStatus;
        towerGiftStatus = data.towerGiftStatus;
    }

    public bool GetSplendidStatus()
    {
        // True if any entry has a nonzero status; null or empty data gives false.
        if (getSAStatus == null || getSAStatus.Count <= 0)
        {
            return false;
        }
        for (int i = 0; i < getSAStatus.Count; i++)
        {
            if (getSAStatus[i].status != 0)
            {
                return true;
            }
        }
        return false;
    }

    public bool GetSplendidStatus(int splendidType)
    {
        // Reads only the first entry of the given type; a type with no entry gives false.
        for (int i = 0; i < getSAStatus.Count; i++)
        {
            if (splendidType == getSAStatus[i].type)
            {
                return getSAStatus[i].status != 0;
            }
        }
        return false;
    }

    public void SetSplendidStatus(int splendidType, int status)
    {
        bool hasData = false;
        // Updates every entry of that type, and appends a new entry only when none exists.
        for (int i = 0; i < getSAStatus.Count; i++)
        {
            if (splendidType == getSAStatus[i].type)
            {
                getSAStatus[i].status = status;
                hasData = true;
            }
        }
        if (!hasData)
        {
            SplendidStatus newSplendidStatus = new SplendidStatus();
            newSplendidStatus.type = splendidType;
            newSplendidStatus.status = status;
            getSAStatus.Add(newSplendidStatus);
        }
    }

    public bool GetTreasureStatus()
    {
        // True if any of the types 5, 6 or 7 has a nonzero status.
        return GetSplendidStatus(5) || GetSplendidStatus(6) || GetSplendidStatus(7);
    }

    public delegate void UpdateUITime();
}
