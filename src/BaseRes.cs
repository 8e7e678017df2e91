/// <summary>
/// Holds the game's resource identifiers as string constants, grouped by feature under short
/// comment headers. Most values are slash-separated paths rooted at a Prefab folder, written with
/// no file extension. A few values are bare image names, and a few stop at a prefix instead of a
/// full name. The class has no fields, state or methods, so nothing needs constructing or calling
/// in any order; code reads the members directly as BaseRes.NAME. Because they are const, each
/// value is copied into every place that uses it when that code is compiled, so a changed value
/// only reaches callers once they are rebuilt.
/// </summary>
public class BaseRes
{
    /// <summary>
    /// The battle paths below share the Prefab/Battle root. The plain hp tip and its numbered and
    /// BuXue variants sit together in the Tips subfolder and differ only in their last segment.
    /// </summary>
    public const string RES_BATTLE_CARD_PREFAB = "Prefab/Battle/CardPrefab/CardPrefab";
    public const string RES_BATTLE_HP_TIP_PREFAB = "Prefab/Battle/Tips/hp_tip";
    public const string RES_BATTLE_LINGQI_EFFECT = "Prefab/Battle/LingqiSkillEffect";
    /// <summary>
    /// This entry is listed among the battle entries, but its path points into Prefab/Common. That
    /// is the same folder as the mask panels, message tips and confirm windows further down.
    /// </summary>
    public const string RES_UPDATE_MSG = "Prefab/Common/UpdateMsgTips";
    public const string RES_BATTLE_HP_TIP_7_PREFAB = "Prefab/Battle/Tips/hp_7";
    public const string RES_BATTLE_HP_TIP_8_PREFAB = "Prefab/Battle/Tips/hp_8";
    public const string RES_BATTLE_HP_TIP_BUXUE_PREFAB = "Prefab/Battle/Tips/hp_BuXue";

    //卡牌图片
    public const string RES_CARD_SLOT_PREFIX = "card_slot0";
    public const string RES_CARD_BIG_PREFAB = "Prefab/Card/CardShow";
    public const string RES_CARD_EVOLE_AE_PREFAB = "Prefab/Card/CardEvolveAE";
    /// <summary>
    /// The two upgrade effects share the CardUpGrade subfolder and differ only in the final
    /// segment: AE_UpGrade_MainCard versus AE_UpGrade_WasteCard.
    /// </summary>
    public const string RES_CARD_UPGRADE_1_PREFAB = "Prefab/Card/CardUpGrade/AE_UpGrade_MainCard";
    public const string RES_CARD_UPGRADE_2_PREFAB = "Prefab/Card/CardUpGrade/AE_UpGrade_WasteCard";

    //市场资源
    public const string RES_MARKET_PREFAB = "Prefab/Market/PropertyItem";
    public const string RES_MARKET_VIP_PREFAB = "Prefab/Market/VIPPropertyItem";
    public const string RES_BUY_VIEW_PREFAB = "Prefab/Market/BuyView";
    public const string RES_VIP_BUY_VIEW_PREFAB = "Prefab/Market/VIPBuyConfirm";
    public const string RES_VIP_GIFT_ICON_PREFAB = "Prefab/Market/GiftIcon";
    public const string RES_VIP_GIFT_DETAIL_PREFAB = "Prefab/Market/GIftDetail";
    public const string RES_VIP_DETAIL_PREFAB = "Prefab/Market/VIpDetail";
    /// <summary>
    /// This entry is grouped with the market entries, but its path lies under Prefab/Pattem,
    /// alongside the pattern constants further down.
    /// </summary>
    public const string RES_PATTEM_UPGRADE_PREFAB = "Prefab/Pattem/PattemUpgrade";
    public const string RES_VIP_SERVICE_ITEM_PREFAB = "Prefab/Market/VIPServiceItem";
    public const string RES_VIP_GIFT_ITEM_PREFAB = "Prefab/Market/GiftItem";
    public const string RES_VIP_RECHARGE_ITEM_PREFAB = "Prefab/Market/RechargeItem";
    public const string RES_VIP_RECHARGE_MONTH_ITEM_PREFAB = "Prefab/Market/RechargeMonthItem";
    public const string RES_MARKET_GETCARD_CONTENT = "Prefab/Market/GetCardContent";

    //Battle资源
    public const string RES_DROP_AWAED_PREFAB = "Prefab/Battle/DropAwardIcon";
    
    //QTE资源
    public const string RES_BATTLE_QTE_PREFAB = "Prefab/Battle/Qte/Knife";
    public const string RES_BATTLE_QTE_STATIONARY_PREFAB = "Prefab/Battle/Qte/Stationary";
    public const string RES_BATTLE_QTE_DRAW_PREFAB = "Prefab/Battle/Qte/DrawPic";
    public const string RES_QTE_TIPS = "Prefab/Battle/Qte/Qte_tips";
    public const string RES_QTE_Blood_TIPS = "Prefab/Battle/Qte/Blood";

    /// <summary>
    /// This path points to a prefab directly under Prefab/Battle, not in any of the battle
    /// subfolders used above.
    /// </summary>
    public const string RES_BATTLE_dust="Prefab/Battle/dust";

    //HomeBillboard
    public const string RES_HOME_BILLBOARD_ITEM = "Prefab/Home/BillboardPrefab";
    public const string RES_HOME_BILLBOARD = "Prefab/Home/Billboard";
    public const string RES_HOME_USER_INFO = "Prefab/Home/PlayerInfo";
    public const string RES_HOME_USER_CHANGE_ICO = "Prefab/Home/ChangeiCO";
    
    //升级
    public const string RES_UPGRADE_PREFAB = "Prefab/Upgrade/UpgradePrefab";
    //功能开放
    public const string RES_UPGRADE_FUNCTIONTIP = "Prefab/Upgrade/FunctionOpenTip";
    //图谱
    public const string RES_CARD_PATTEM_PREFAB = "Prefab/Pattem/PattemCardShow";
    public const string RES_CARD_PATTEM_SELECT_MARK_PREFAB = "Prefab/Pattem/PattemSelectMark";
    public const string RES_CARD_PATTEM_SELECT_FLAG_PREFAB = "Prefab/Pattem/PattemSelectFlag";
    //卡牌
    public const string RES_CARD_ICON_PREFAB = "Prefab/Card/CardIcon";
    //卡牌携带图标
    public const string RES_PACKAGE_ICON_PREFAB = "Prefab/Card/PackageIcon";
    public const string RES_CARD_ICON_NAME = "Prefab/Card/CardIconWithName";
    //经书
    //经书动画
    public const string RES_SUTRA_ANIM_PREFAB = "Prefab/Sutra/SutraAnimation";
    //经书
    public const string RES_SUTRA_ICON_PREFAB = "Prefab/Sutra/SutraIcon";
    public const string RES_SUTRA_ICON_NAME = "Prefab/Sutra/SutraIconWithName";
    //道具
    public const string RES_PROP_ICON_PREFAB = "Prefab/Prop/PropIcon";
    public const string RES_PROP_ICON_NAME = "Prefab/Prop/PropIconWithName";
    //家园
    public const string RES_FUSION_ICON_PREFAB = "Prefab/Fusion/FusionIcon";
    public const string RES_FUSION_ICON_NAME = "Prefab/Fusion/FusionIconWithName";
    public const string RES_FUSION_RESULT_PREFAB = "Prefab/Fusion/FusionResultAE";
    public const string RES_FUSION_DETAIL_PREFAB = "Prefab/Fusion/FusionDetail";
    public const string RES_FUSION_DETAIL_GETWAY_PREFAB = "Prefab/Fusion/FusionDetailGetWay";
    //通用
    public const string RES_MASKPANEL_PREFAB = "Prefab/Common/MaskPanel";
    public const string RES_MULTIPLE_MARK_PREFAB = "Prefab/Common/multipleMark";
    public const string RES_ICON_POOL_PREFAB = "Prefab/Common/CardIconPool";
    public const string RES_OPRATION_MASKPANEL_PREFAB = "Prefab/Common/OperationMaskPanel";
    /// <summary>
    /// From here the common group mixes folders. The card, prop and sutra detail prefabs live in
    /// their own feature folders, not in Prefab/Common.
    /// </summary>
    public const string RES_CARD_DETAIL_PREFAB = "Prefab/Card/CardDetail";
    public const string RES_PROP_DETAIL_PREFAB = "Prefab/Prop/PropInfoDetail";
    public const string RES_SUTRA_DETAIL = "Prefab/Sutra/SutraDetail";
    public const string RES_SUTRA_DETAIL_INFO = "Prefab/Sutra/SutraDetailInfo";
    public const string RES_SUTRA_DETAIL_PACKAGE = "Prefab/Sutra/SutraDetail_Package";
    public const string RES_SUTRA_DETAIL_LEVEL_START = "Prefab/Sutra/SutraLevelStar";
    public const string RES_EVOLVE_TIP_PREFAB = "Prefab/Card/CardEvolutionTip";
    //阵型
    public const string RES_BATTLE_ARRAY = "Prefab/BattleArray/UIBattleArray";
    public const string RES_BATTLE_ARRAY_CARD_ICON = "Prefab/BattleArray/BattleArrayCardIcon";
    public const string RES_BATTLE_ARRAY_ROOT = "Prefab/BattleArray/UIBattleArrayRoot";
    public const string RES_BATTLE_ARRAY_DOWN = "Prefab/BattleArray/UIBattleArrayDown";
    //家园经书培养界面
    public const string RES_SUTRA_INTENSIFY = "Prefab/Sutra/UISutraIntensify";
    //任务界面
    public const string RES_UI_TASK = "Prefab/Task/UITask";
    //融合界面
    public const string RES_UI_FUSION = "Prefab/Fusion/UIFusion";
    //经书合成界面
    public const string RES_SUTRA_REFINE = "Prefab/Sutra/UISutraRefine";
    //卡牌进化界面
    public const string RES_CARD_EVOLVE = "Prefab/Card/UICardEvolve";
    //卡牌合成界面
    public const string RES_CARD_UPGRADE = "Prefab/Card/UICardLevelUp";
    //图谱界面
    public const string RES_PATTEM = "Prefab/Pattem/UIPattem";
    //丹药
    public const string RES_PILL_PREFAB = "Prefab/Pill/PillUIPrefab";
    public const string RES_PILL_ICON_PREFAB = "Prefab/Pill/PillIcon";
    public const string RES_PILL_DETAIL_PREFAB = "Prefab/Pill/PillDetail";
    public const string RES_PILL_PLUS_PREFAB = "Prefab/Pill/PillPlusPrefab";
    //竞技场
    public const string RES_PATTEM_PVP = "Prefab/Pattem/UIPattemPVP";
    //竞技场PVPS
    public const string RES_PATTEM_PVPS = "Prefab/Pattem/UIPattemPVPs";
    //搏杀界面
    public const string RES_PATTEM_SNATCH = "Prefab/Pattem/UIPattemSnatch";
    /// <summary>
    /// This entry has the same text as RES_CARD_PATTEM_PREFAB above. Both names lead to one path,
    /// but they must be edited separately.
    /// </summary>
    public const string RES_PATTEM_CARD_SHOW = "Prefab/Pattem/PattemCardShow";

    //卡牌选择界面
    public const string RES_CARD_SELECT = "Prefab/Card/UICardSelect";
    //卡牌多选出售界面（合成保留选择）
    public const string RES_CARD_MULTI_SELECT = "Prefab/Card/UICardMultiSelect";
    //战斗中卡牌选择界面
    public const string RES_CARD_SELECT_BATTLE = "Prefab/Card/UICardSelectBattle";
    //卡牌出售界面
    public const string RES_CARD_SALE = "Prefab/Card/UICardSale";
    //经书选择界面
    public const string RES_SUTRA_SELECT = "Prefab/Sutra/UISutraSelect";
    //经书回炉选择界面
    public const string RES_SUTRA_RECOVER_SELECT = "Prefab/Sutra/SutraSaleRecoverProp";
    //道具选择界面
    public const string RES_PROP_SELECT_POP_DETAIL = "Prefab/Prop/UIPropSelectPopDetail";
    //经书出售界面
    public const string RES_SUTRA_SALE = "Prefab/Sutra/UISutraSale";
    //道具出售界面
    public const string RES_PROP_SALE = "Prefab/Prop/UIPropSale";

    /// <summary>
    /// The package entries share Prefab/Package. The two grid entries further down also live there,
    /// using a Z_ file name prefix.
    /// </summary>
    public const string RES_PACKAGE_SUTRA_INFO = "Prefab/Package/PackageSutraBasicInfo";
    public const string RES_PACKAGE_CARD_INFO = "Prefab/Package/PackageCardBasicInfo";
    public const string RES_PACKAGE_EXPANSION_PREFAB = "Prefab/Package/ExpansionPackage";
    public const string RES_PACKAGE_SALE_PREFAB = "Prefab/Package/PackageSale";
    public const string RES_PACKAGE_BATCH_PROPS_RES = "Prefab/Package/OpenBoxResItem";
    //掉落卡牌动画
    public const string RES_DROP_CARD_ANIM_PREFAB = "Prefab/Battle/AE/DropCardAnim";
    public const string RES_DROP_CARD_ANIM2_PREFAB = "Prefab/Battle/AE/DropCardAnim2";
    //确认窗口
    public const string RES_CONFIRM_WINDOW_PREFAB = "Prefab/Common/ConfirmWindow";
    /// <summary>
    /// This Midas entry lives in Prefab/Common. The two entries under the later Midas header point
    /// into a separate Prefab/MidasTouch folder, so they are different paths.
    /// </summary>
    public const string RES_MIDAS_TOUCH_PREFAB = "Prefab/Common/MidasTouch";
    public const string RES_CONFIRM_WINDOW_TWO_MSG_PREFAB = "Prefab/Common/ConfirmWindowTwoMsg";
    //空格子
    public const string RES_EMPTY_GRID = "Prefab/Package/Z_EmptyGrid";
    //显示状态的5*4格子材质，在扩充包裹界面使用
    public const string RES_LOCK_GRID = "Prefab/Package/Z_LockedGrid";
    /// <summary>
    /// This entry points to MsgTips in Prefab/Common, next to UpdateMsgTips from the first group;
    /// the two file names differ only by the Update prefix.
    /// </summary>
    public const string RES_COMMON_TPIS = "Prefab/Common/MsgTips";
    //石头装备确认窗口
    public const string RES_STONE_CONFIRM_WINDOW_PREFAB = "Prefab/Duplicate/StoneConfirmWindow";
    //好友观看的阵法
    public const string RES_SEE_FRIEND_BATTLE_ARRAY_PREFAB = "Prefab/Friends/UIBattleArrayFriends";
    /// <summary>
    /// Both friend battle array views sit in Prefab/Friends, not in Prefab/BattleArray with the
    /// player's own array screens.
    /// </summary>
    public const string RES_SEE_FRIEND_BATTLE_SHOW_ARRAY_PREFAB = "Prefab/Friends/UIBattleArrayFriendsShow";
    //Friends
    public const string RES_FRIENDS_INFOPF = "Prefab/Friends/FriendsInfoPF";
    public const string RES_FRIENDS_OPERATOR = "Prefab/Friends/FriendOperator";
    public const string RES_FRIENDS_ACCEPTINFO = "Prefab/Friends/FriendsAcceptInfo";
    public const string RES_FRIENDS_SEARCHINFO = "Prefab/Friends/FriendsSearchInfo";

    //Chat
    public const string RES_CHAT_PREFAB = "Prefab/Chat/ChatUI";
    public const string RES_CHAT_MYSAY = "Prefab/Chat/MySay";
    public const string RES_CHAT_OTHERSAY = "Prefab/Chat/OtherSay";
    //Guide
    public const string RES_GUIDE_PREFAB = "Prefab/Guide/Guide";
    /// <summary>
    /// The value ends with an underscore rather than a complete file name, so it is a stem. A
    /// suffix must be joined to it to form a full path, such as GuideAnim_ followed by 1 giving
    /// Prefab/Guide/GuideAnim_1.
    /// </summary>
    public const string RES_GUIDE_ANIM_PREFAB = "Prefab/Guide/GuideAnim_";
    //Story
    public const string RES_STORY_PREFAB = "Prefab/Story/Story";

    //活动界面
    public const string RES_ACTIVITY_ITEM_PREFAB = "Prefab/Activity/ActivityItem";
    //活动特效播放界面(场景3D)
    public const string RES_ACTIVITY_PREFAB = "Prefab/Activity/ActivityGiveStoneView";
    //战斗地图界面
    public const string RES_ACTIVITY_FIGHT_MAP_PREFAB = "Prefab/Activity/ActivityFightMapView";
    //蓬莱仙会界面
    public const string RES_ACTIVITY_PENGLAI_XIANHUI_PREFAB = "Prefab/Activity/ActivityPengLaiMapView";
    //天帝宝库界面
    public const string RES_ACTIVITY_TIANDI_BAOKU_PREFAB = "Prefab/Activity/ActivityTianDiMapView";
    //沼泽战场界面
    public const string RES_ACTIVITY_BOG_PREFAB = "Prefab/Activity/ActivityBog";
    //规则面板界面
    public const string RES_ACTIVITY_RULE_PREFAB = "Prefab/Activity/ActivityRule";
    //货币面板界面
    public const string RES_ACTIVITY_MONEY_PREFAB = "Prefab/Activity/MoneyPanel";
    //PVP面板界面
    public const string RES_ACTIVITY_PVP_PANEL_PREFAB = "Prefab/Activity/ActivityPvpPanel";
    //战斗次数界面
    public const string RES_ACTIVITY_BUY_NUM_PREFAB = "Prefab/Activity/ExploreNumZero";
    //战斗节点》菱形
    public const string RES_ACTIVITY_FIGHT_NODE_PREFAB = "Prefab/Activity/ActivityFightNode";
    //蓬莱仙会、天帝宝库 节点》菱形
    public const string RES_ACTIVITY_PENGLAI_NODE_PREFAB = "Prefab/Activity/ActivityPengLaiNode";
    public const string RES_ACTIVITY_TIANDI_NODE_PREFAB = "Prefab/Activity/ActivityTianDiNode";
    //符文秘境界面
    public const string RES_ACTIVITY_FUWEN_MAP_PREFAB = "Prefab/Ban/ActivityFuWenMapView";
    //活动界面-乱花迷小游戏按钮
    public const string RES_ACTIVITY_MINI_GAME_NODE_PREFAB = "Prefab/Ban/ActivityMiniGameNode";
    //活动界面-乱花迷小游戏界面
    public const string RES_ACTIVITY_HUARONG_MAP_PREFAB = "Prefab/Ban/ActivityHuaRongMapView";
    //活动界面-乱花迷小游戏按钮
    public const string RES_ACTIVITY_HUARONG_NODE_PREFAB = "Prefab/Ban/ActivityMiniGameNode";

    //副本   
    public const string RES_READY_FIGHT_PREFAB = "Prefab/Duplicate/SingleDuplicateStart";
    public const string RES_DUPLICATE_ITEM_PREFAB = "Prefab/Duplicate/DuplicateItem";
    public const string RES_DUPLICATE_ELITE_PREFAB = "Prefab/Duplicate/DuplicateEliteItem";
    public const string RES_DUPLICATE_ELITE_REST_PREFAB = "Prefab/Duplicate/EliteReset";
    public const string RES_DUPLICATE_BOSS_FLAG_PREFAB = "Prefab/Duplicate/BossFlag";
    //节点副本地图界面
    public const string RES_DUPLICATE_PREFAB = "Prefab/Duplicate/Dupmap/Dup";
    //节点副本下星级领取界面
    public const string RES_NODEMAP_START_LV_PREFAB = "Prefab/Duplicate/Effect/StarLV";
    //节点副本下赢取奖励界面
    public const string RES_NODEMAP_GIFT_SHOW_BOX_PREFAB = "Prefab/Duplicate/Effect/GiftShowBox";
    //节点副本下进度条界面
    public const string RES_NODEMAP_MAP_PROGRESS_PREFAB = "Prefab/Duplicate/Effect/MapProgress";

    //扫荡
    public const string RES_DUP_SWEEP_NUM_PREFAB = "Prefab/Duplicate/SweepNumView";
    public const string RES_DUP_SWEEP_PREFAB = "Prefab/Duplicate/SweepView";
    public const string RES_DUP_SWEEP_ITEM_PREFAB = "Prefab/Duplicate/SweepResItem";

    //斑-小游戏
    //斑系统界面
    public const string RES_BAN_SYS_PREFAB = "Prefab/Ban/BanSystemPrefab";
    //小游戏华容道界面
    public const string RES_SMALL_GAME_HUA_RONG_DAO = "Prefab/Ban/HuaRongDao";
    //小游戏一笔画界面
    public const string RES_SMALL_GAME_ONE_STROKE = "Prefab/Ban/OneStroke";
    //小游戏回忆之斑界面
    public const string RES_SMALL_GAME_RECOVERY_BAN = "Prefab/Ban/RecoveryBan";
    //小游戏TIP界面
    public const string RES_SMALL_GAME_TIPS = "Prefab/Ban/GameTips";
    //小游戏没有通关结算界面
    public const string RES_SMALL_GAME_NOT_START_SETTLE = "Prefab/Ban/NoStarSettlement";
    //小游戏通关结算界面
    public const string RES_SMALL_GAME_START_SETTLE = "Prefab/Ban/StarSettlement";
    //小游戏失败界面
    public const string RES_SMALL_GAME_FAIL = "Prefab/Ban/FailedView";

    //Message
    public const string RES_MESSAGE_ITEM_PREFAB = "Prefab/Message/UIMessagePackage";

    //信息

    //信息界面-信息列表
    public const string RES_MESSAGE_ITEM = "Prefab/Message/MessageItem";
    //信息界面-信息详情
    public const string RES_MESSAGE_DETIAL = "Prefab/Message/MessageDetail";
    //信息界面-无附件信息详情
    public const string RES_MESSAGE_DETIAL_NOGIFT = "Prefab/Message/MessageDetailnogift";

    //经书系统更新 新增图标
    public const string RES_SUTRA_MESSAGE_ICON_PREFAB = "Prefab/Sutra/SutraMessageIcon";
    //buff
    public const string RES_BUFF_ANIM_PREFAB = "Prefab/Battle/Buff/AE_B_";
    public const string RES_BUFF_ICON_PREFAB = "Prefab/Battle/BuffIcon/BuffIcon";

    //输入名字界面
    public const string RES_INPUT_NAME_PREFAB = "Prefab/Login/InputPlayerName";

    //充值界面
    public const string RES_RECHARGE_STONE_PREFAB = "Prefab/Recharge/RechargeStone";
    public const string RES_RECHARGE_SILVER_PREFAB = "Prefab/Recharge/RechargeSilver";
    public const string RES_RECHARGE_SHENSHI_PREFAB = "Prefab/Recharge/RechargeShenShi";
    public const string RES_RECHARGE_SOULFORCE_PREFAB = "Prefab/Recharge/RechargeSoulForce";
    public const string RES_RECHARGE_PROTECT_TIME_PREFAB = "Prefab/Recharge/RechargeProtectTime";
    public const string RES_RECHARGE_PREFAB = "Prefab/Recharge/RechangePrefab";

    //属性加成
    public const string RES_ATTRIBUTE_ADD_PREFAB = "Prefab/BattleArray/AttributeAdd";
    public const string RES_ATTRIBUTE_REDUCE_PREFAB = "Prefab/BattleArray/AttributeReduce";
    //战力加成
    public const string RES_FIGHT_POWER_ADD_PREFAB = "Prefab/BattleArray/FightPowerAdd";
    //战力减少
    public const string RES_FIGHT_POWER_REDUCE_PREFAB = "Prefab/BattleArray/FightPowerReduce";

    //点石成金
    public const string RES_MIDAS_SILVER = "Prefab/MidasTouch/MidasSilver";
    public const string RES_MIDAS_STRIKE = "Prefab/MidasTouch/MidasStrike";
        /**********************以下资源为排行榜的相关资源******************************************/
    //英雄列表
    public const string RES_RANK_LIST_ITEM = "Prefab/RankingList/RankingListItem";
    //挑战面板
    public const string RES_RANK_LIST_PATTEM = "Prefab/RankingList/ChallengePattemShow";
    //挑战列表
    public const string RES_CHALLENGE_LIST_ITEM = "Prefab/RankingList/ChallengeListItem";
    //兑换列表
    public const string RES_RANK_LIST_EXCHANGE_ITEM = "Prefab/RankingList/ExchangeListItem";
    //排行榜
    public const string RES_RANK_LIST = "Prefab/RankingList/PVPRankingList";
    //刷新面板
    public const string RES_RANK_REFRESH = "Prefab/RankingList/refreshPrefab";
    //兑换面板
    public const string RES_RANK_EXCHANGE = "Prefab/RankingList/ExchangeRefresh";
    //战报面板
    public const string RES_RANK_FIGHTREPORT_SHOW = "Prefab/RankingList/FightReportShow";
    //战斗信息条目
    public const string RES_RANK_FIGHTREPORT_ITEM = "Prefab/RankingList/FightReportItem";


    /** ******************************独立****************************************** */
    //大招面板
    public const string SKILL_TIPS_PREFAB = "Prefab/BattleArray/Skill/SpecialSkillTips";
    //购买材料
    public const string SKILL_BUY_PROP_PREFAB = "Prefab/BattleArray/Skill/BuyProp";
    // 战力加成
    public const string RES_FIGHTING_CAPACITY_TIPS = "Prefab/FightingCapacity/FightingCapacityTips";

    /** *****************************精彩活动界面，区分界面和资源****************************** */
    public const string RES_SPLENDID_ACTIVITY = "Prefab/SplendidActivity/UISplendidActivity";
    /// <summary>
    /// All the splendid activity entries share one flat folder, Prefab/SplendidActivity. Those in
    /// this block end in Item, while the screens under the next header do not.
    /// </summary>
    public const string RES_SPLENDID_LEVELGIFT = "Prefab/SplendidActivity/LevelGiftItem";
    public const string RES_SPLENDID_MONTHCARD = "Prefab/SplendidActivity/MonthCardItem";
    public const string RES_SPLENDID_OPENSERVER = "Prefab/SplendidActivity/OpenServerItem";
    public const string RES_SPLENDID_TREASUREVASE = "Prefab/SplendidActivity/TreasureVaseItem";

    public const string RES_SPLENDID_AWARD_ITEM = "Prefab/SplendidActivity/SplendidAwardItem";
    public const string RES_SPLENDID_BOARD_ITEM = "Prefab/SplendidActivity/SplendidBoardItem";
    public const string RES_SPLENDID_STONE_ITEM = "Prefab/SplendidActivity/SplendidStoneItem";

    //公告，月卡，开服，首冲，等级礼包，宝瓶的界面
    public const string RES_SPLENDID_BOARD_UI = "Prefab/SplendidActivity/SplendidBoard";
    public const string RES_SPLENDID_MONTHCARD_UI = "Prefab/SplendidActivity/MonthCard";
    public const string RES_SPLENDID_OPENSERVER_UI = "Prefab/SplendidActivity/OpenServer";
    public const string RES_SPLENDID_FIRSTCHARGE_UI = "Prefab/SplendidActivity/FirstRecharge";
    public const string RES_SPLENDID_LEVEL_UI = "Prefab/SplendidActivity/LevelGift";
    public const string RES_SPLENDID_TREASUREVASE_UI = "Prefab/SplendidActivity/TreasureVase";
    public const string RES_SPLENDID_BENEFIT_UI = "Prefab/SplendidActivity/ChargeConsumeBenefit";
    /// <summary>
    /// The constant name says luck wheel, but the file segment is LuckyDraw. The button image for
    /// it appears among the image names at the end.
    /// </summary>
    public const string RES_SPLENDID_LUCKWHEEL_UI = "Prefab/SplendidActivity/LuckyDraw";

    //精彩活动各个界面按钮
    public const string RES_SPLENDID_BTN = "Prefab/SplendidActivity/SplendidBtn";

    //宗门界面灵云阁，御剑阁，藏宝阁，伏魔殿，宗门列表界面,修改公告，宗门解散，申请加入宗门，创建宗门，宗门邀请列表
    public const string RES_FACTION_LINGYUNGE = "Prefab/Faction/LingYunGe";
    public const string RES_FACTION_YUJIANGE = "Prefab/Faction/YuJianGe";
    public const string RES_FACTION_CANGBAOGE = "Prefab/Faction/CangBaoGe";
    public const string RES_FACTION_ZHUDIAN = "Prefab/Faction/ZhuDian";
    public const string RES_FACTION_FACTIONLIST = "Prefab/Faction/FactionListHome";
    public const string RES_FACTION_ALTERNOTICE = "Prefab/Faction/AlterNotice";
    public const string RES_FACTION_DISMISS = "Prefab/Faction/DismissFaction";
    public const string RES_FACTION_APPLY = "Prefab/Faction/ApplyJoinFaction";
    public const string RES_FACTION_CREATE = "Prefab/Faction/FactionCreate";
    public const string RES_FACTION_INVITE = "Prefab/Faction/FactionInviteList";
    public const string RES_FACTION_LIST = "Prefab/Faction/FactionListItem";

    //宗门副本资源
    public const string RES_FACTION_FUBEN_ITEM = "Prefab/Faction/FactionDuplicate/FactionDuplicateItem";
    public const string RES_FACTION_FUBEN_MAP = "Prefab/Faction/FactionDuplicate/FactionMapView";
    public const string RES_FACTION_FUBEN_GUWU_ITEM = "Prefab/Faction/FactionDuplicate/GuWuListItem";
    public const string RES_FACTION_FUBEN_GUWU = "Prefab/Faction/FactionDuplicate/FactionGuWu";
    public const string RES_FACTION_FUBEN_PASS_LIST = "Prefab/Faction/FactionDuplicate/PassList";
    public const string RES_FACTION_FUBEN_PASS_LIST_ITEM = "Prefab/Faction/FactionDuplicate/PassListItem";
    public const string RES_FACTION_FUBEN_DPS_INFO = "Prefab/Faction/FactionDuplicate/DPSShow";
    public const string RES_FACTION_FUBEN_DPS_ITEM = "Prefab/Faction/FactionDuplicate/DPSListItem";
    public const string RES_FACTION_FUBEN_MAP_NODE = "Prefab/Faction/FactionDuplicate/FactionFightNode";

    //御剑阁动画
    public const string RES_YUJIANGE_COMMONANIM = "Prefab/Faction/CommonAnimation";
    public const string RES_YUJIANGE_GODANIM = "Prefab/Faction/GodAnimation";
    public const string RES_YUJIANGE_SPIRITANIM = "Prefab/Faction/SpiritAnimation";

    //藏宝阁
    public const string RES_CANGBAOGE_BLACKMARKET = "Prefab/Faction/FactionBlackMarketList";
    public const string RES_CANGBAOGE_ENSHRINEMENT = "Prefab/Faction/FactionEnshrinementList";
    public const string RES_CANGBAOGE_REFRESH = "Prefab/Faction/EnshrinementRefreshCount";
    //灵云阁面板
    public const string RES_LINGYUNGE_MEMBER = "Prefab/Faction/FactionMemberList";
    public const string RES_LINGYUNGE_CHECK = "Prefab/Faction/FactionCheckList";
    public const string RES_LINGYUNGE_AGREEJOIN = "Prefab/Faction/AgreeJoinFaction";
    public const string RES_LINGYUNGE_APPROTHER = "Prefab/Faction/ApprenticeManage";
    public const string RES_LINGYUNGE_APPRSELF = "Prefab/Faction/ApprenticeSelf";
    public const string RES_LINGYUNGE_PRESAPPR = "Prefab/Faction/PresidentManage";
    public const string RES_LINGYUNGE_PRESVICE = "Prefab/Faction/PresidentManageVice";
    public const string RES_LINGYUNGE_PRESSELF = "Prefab/Faction/PresidentSelf";
    public const string RES_LINGYUNGE_VICEAPPR = "Prefab/Faction/VicePresidentManage";
    public const string RES_LINGYUNGE_VICEPRES = "Prefab/Faction/VicePresidentManagePresident";
    public const string RES_LINGYUNGE_VICESELF = "Prefab/Faction/VicePresidentSelf";
    //飘窗面板
    public const string RES_FLUTTER_INFO = "Prefab/Faction/FlutterInfo";

    //每日签到界面，礼包界面，签到内容，跳转按钮
    public const string RES_SIGN_CALENDAR = "Prefab/Gift/CalendarPrefab";
    public const string RES_SIGN_GIFTBOX = "Prefab/Gift/GiftBoxAward";
    public const string RES_SIGN_GIFT_ITEM = "Prefab/Gift/SignGiftItem";

    //人物图鉴信息界面
    public const string RES_ILLUSTRATION_INFO = "Prefab/Illstration/IllustrationInfo";
    public const string RES_ILLUSTRATION_DRAG = "Prefab/Illstration/IllustrationDragContents";

    //修改玩家名称界面
    public const string RES_SET_ALTERNAME = "Prefab/Setting/SettingAccountAlterName";
    //系统通知-推送通知界面
    public const string RES_SET_PUSH = "Prefab/Setting/SettingNotice";
    //系统设置-排行榜界面
    public const string RES_SET_BILLBOARD = "Prefab/Setting/SettingMenuBillboard";
    //系统设置-攻略界面
    public const string RES_SET_STRATEGY = "Prefab/Setting/SettingMenuStrategy";
    //系统设置-兑换码界面
    public const string RES_SET_GIFT = "Prefab/Setting/SettingMenuGift";
    //系统设置-切换登录界面
    public const string RES_SET_LOGIN = "Prefab/Setting/SettingMenuToLogin";
    //系统设置-客服反馈
    public const string RES_SET_BUG = "Prefab/Setting/SettingServiceFeedback";
    //任务宝箱奖励界面
    public const string RES_TASK_TASKWARD = "Prefab/Task/TaskBoxAward";
    //每日任务列表界面
    public const string RES_TASK_EVERYDAY = "Prefab/Task/TaskEverydayList";
    //成就任务列表界面
    public const string RES_TASK_ACHIEVEMENT = "Prefab/Task/TaskAchievementList";
    //命魂合成界面和选择界面
    public const string RES_UI_SYNTHESIZE = "Prefab/Synthesize/UISynthesize";
    /// <summary>
    /// This entry sits beside the synthesize screen in Prefab/Synthesize, not in Prefab/Package
    /// with the other package entries.
    /// </summary>
    public const string RES_PACKAGE_SELECT = "Prefab/Synthesize/UIPackageSelect";
    //资源单例的宝箱奖励界面
    public const string RES_BOX_AWARD_PREFAB = "Prefab/Gift/BoxAward";

    //通天塔活动
    public const string RES_TOWER_FLOOR_ICON = "Prefab/Tower/FloorIconView";
    public const string RES_TOWER_RANK = "Prefab/Tower/TowerRank";
    public const string RES_TOWER_RANK_ITEM = "Prefab/Tower/TowerRankItem";
    public const string RES_TOWER_AWARD_PREVIEW = "Prefab/Tower/AwardPreview";
    public const string RES_SELECT_NUM_PREFAB = "Prefab/Tower/SelectNumView";

    //法则技能
    public const string RES_SPRITE_SKILL_UI = "Prefab/SpriteSkill/UISpriteSkill";
    public const string RES_SPRITE_SKILL_ITEM = "Prefab/SpriteSkill/SpriteSkillItem";
    public const string RES_SPRITE_SKILL_UPGRADE = "Prefab/SpriteSkill/UpgradeSpriteSkill";
    public const string RES_SPRITE_SKILL_ICON = "Prefab/SpriteSkill/SpriteSkillIcon";
    /// <summary>
    /// The constant name says select, but the file is ChangeBattleArrayView, kept in the
    /// SpriteSkill folder rather than BattleArray.
    /// </summary>
    public const string RES_SPRITE_SKILL_SELECT = "Prefab/SpriteSkill/ChangeBattleArrayView";
    public const string RES_SPRITE_SKILL_DETAIL = "Prefab/SpriteSkill/SpriteSkillDetail";
    public const string RES_SPRITE_SKILL_DISPLAY = "Prefab/SpriteSkill/SpriteSkillPart";

    /*法则系统按钮图片资源*/
    public const string RES_SPRITE_SKILL_UPGRADE_PIC = "UI_Lingji04_D";
    public const string RES_SPRITE_SKILL_ACTIVE_PIC = "UI_Lingji05_D";
    public const string RES_SPRITE_SKILL_MAXLEVEL_PIC = "UI_Lingji23_D";

    /*VIP面板按钮图片*/
    public const string SPLENDID_FRISTCHARGE_BTN = "UI_Jingcaihuodong01_Bth";
    public const string SPLENDID_OPENSERVER_BTN = "UI_Jingcaihuodong02_Bth";
    public const string SPLENDID_LEVEL_BTN = "UI_Jingcaihuodong03_Bth";
    public const string SPLENDID_MONTHCARD_BTN = "UI_Jingcaihuodong04_Bth";
    public const string SPLENDID_TREASUREVASE_BTN = "UI_Jingcaihuodong05_Bth";
    public const string SPLENDID_BOARD_BTN = "UI_Jingcaihuodong12_Bth";
    public const string SPLENDID_CHARGEBENEFIT_BTN = "UI_Jingcaihuodong13_Bth";
    public const string SPLENDID_CONSUMEBENEFIT_BTN = "UI_Jingcaihuodong14_Bth";
    public const string SPLENDID_LUCKWHEEL_BTN = "UI_Jingcaihuodong15_Bth";


}
