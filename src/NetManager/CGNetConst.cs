namespace NetManager
{
    public class CGNetConst
    {
        /// <summary>
        /// 游戏区服获取
        /// </summary>
        public const string ROOT_GET_SERVER_ADDRESS = "area.areaHandler.queryAreaList";
        /// <summary>
        /// 被踢下线时的推送
        /// </summary>
        public const string SPECIAL_ACTIVITY = "onKicked";
        /// <summary>
        /// 获取连接服务器
        /// </summary>
        public const string ROUTE_CONNECTOR = "gate.gateHandler.queryConnector";
        /// <summary>
        /// 创建角色
        /// </summary>
        public const string ROUTE_CREATE_PLAYER = "logic.playerHandler.createPlayer";
        /// <summary>
        /// 获取角色
        /// </summary>
        public const string ROUTE_GET_PLAYER = "logic.playerHandler.getPlayer";
        /// <summary>
        /// 扩充背包
        /// </summary>
        public const string ROUTE_GET_PACKAGE_EXPANSION = "logic.knapsackHandler.expandPackage";
        /// <summary>
        /// 背包卡牌批量出售
        /// </summary>
        public const string ROUTE_GET_PACKAGE_CAEDS_SALE = "logic.knapsackHandler.saleCards";
        /// <summary>
        /// 背包法宝批量出售
        /// </summary>
        public const string ROUTE_GET_PACKAGE_SUTRAS_SALE = "logic.knapsackHandler.saleSutras";
        /// <summary>
        /// 背包道具批量出售
        /// </summary>
        public const string ROUTE_GET_PACKAGE_PROPS_SALE = "logic.knapsackHandler.saleProps";
        /// <summary>
        /// 获取法宝列表
        /// </summary>
        public const string ROUTE_GET_SUTRAS = "logic.knapsackHandler.getSutras";
        /// <summary>
        /// 道场开打
        /// </summary>
        public const string ROUTE_INSTANCE_FIGHT = "logic.instanceHandler.instanceFight";
        /// <summary>
        /// 开始战斗
        /// </summary>
        public const string ROUTE_START_BATTLE = "logic.battleFieldHandler.startBattle";
        /// <summary>
        /// 扫荡
        /// </summary>
        public const string ROUTE_BATTLE_SWEEP = "logic.battleFieldHandler.moveUp";
        /// <summary>
        /// 大厅登录
        /// </summary>
        public const string ROUTE_LOGIN = "connector.entryHandler.enter";
        /// <summary>
        /// 切换阵法
        /// </summary>
        public const string ROUTE_FORM_RESET = "logic.battleArrayFormHandler.battleArrayFormActivate";
        /// <summary>
        /// 升级仙灵
        /// </summary>
        public const string ROUTE_UPGRADE_CARD = "logic.cardHandler.upgradeCard";
        /// <summary>
        /// 进化卡牌
        /// </summary>
        public const string ROUTE_EVLVE_CARD = "logic.cardHandler.evolveCard";
        /// <summary>
        /// 法宝强化
        /// </summary>
        public const string ROUTE_SUTRA_INTENSIFY = "logic.sutraHandler.sutraIntensify";
        /// <summary>
        /// 替换阵容
        /// </summary>
        public const string ROUTE_UPDATE_BATTLEARRAY = "logic.battleArrayHandler.updateBattleArray";
        /// <summary>
        /// 阵法调换
        /// </summary>
        public const string ROUTE_FORM_RESORT = "logic.battleArrayFormHandler.updateFormPos";
        /// <summary>
        /// 升级灵脉阵法
        /// </summary>
        public const string ROUTE_FORM_UPGRADE = "logic.battleArrayFormHandler.battleArrayFormUpgrade";
        /// <summary>
        /// 主线剧情结束
        /// </summary>
        public const string ROUTE_STORY_OVER = "logic.instanceHandler.playPlotOver";
        /// <summary>
        /// 进入游戏世界
        /// </summary>
        public const string ROUTE_ENTER_WORLD = "logic.instanceHandler.enterWorld";
        /// <summary>
        /// 领取主线副本的星级宝箱
        /// </summary>
        public const string ROUTE_GET_MAP_STAR = "logic.instanceHandler.getStarGift";
        /// <summary>
        /// 领取精英副本的每日道具
        /// </summary>
        public const string ROUTE_GET_ELITE_INSTANCE = "logic.instanceHandler.getEliteInstance";
        /// <summary>
        /// 请求副本进度
        /// </summary>
        public const string ROUTE_GET_DUP_PROCESS = "logic.instanceHandler.getInstanceSchedule";
        /// <summary>
        /// 进入地图
        /// </summary>
        public const string ROUTE_ENTER_AREA = "logic.instanceHandler.enterArea";
        /// <summary>
        /// 打开副本获取战斗信息
        /// </summary>
        public const string ROUTE_GET_PRESSINSTANCE = "logic.instanceHandler.enterInstance";
        /// <summary>
        /// 获取副本章节信息
        /// </summary>
        public const string ROUTE_GET_INSTANCEOPENPLOT = "logic.instanceHandler.getInstanceOpenPlot";
        /// <summary>
        /// 副本中精英副本重置
        /// </summary>
        public const string ROUTE_REFRESH_ELITE_TIMES = "logic.instanceHandler.resetEliteInstance";
        /// <summary>
        /// 获取好友列表
        /// </summary>
        public const string ROUTE_FRIENDS_GET_LIST = "logic.friendHandler.getFriendList";
        /// <summary>
        /// 获取好友邀请列表
        /// </summary>
        public const string ROUTE_FRIENDS_GET_INVITEE_LIST = "logic.friendHandler.getInviteeList";
        /// <summary>
        /// 获取好友信息
        /// </summary>
        public const string ROUTE_FRIENDS_GET_INFO = "logic.friendHandler.searchFriend";
        /// <summary>
        /// 发送好友邀请
        /// </summary>
        public const string ROUTE_FRIENDS_SEND_INVITE = "logic.friendHandler.sendInvite";
        /// <summary>
        /// 回复好友邀请
        /// </summary>
        public const string ROUTE_FRIENDS_REPLY_INVITE = "logic.friendHandler.replyInvite";
        /// <summary>
        /// 删除好友
        /// </summary>
        public const string ROUTE_FRIENDS_DELETE_FRIENDS = "logic.friendHandler.unfriend";
        /// <summary>
        /// 点击一个好友看他的布阵详情
        /// </summary>
        public const string ROUTE_SHOW_FRIENDS_DETAIL = "logic.friendHandler.getFriendBattleArray";

        /// <summary>
        /// pushRoute:
        /// 添加仙友回应时候
        /// </summary>
        public const string ADD_FRIEND_RESULT_PUSH = "onFriend";

        /// <summary>
        /// 推送仙友申请
        /// </summary>
        public const string ADD_FRIEND_INVITE_PUSH = "onFriendInvite";
        /// <summary>
        /// 好友赠送礼物
        /// </summary>
        public const string ROUTE_FRIENDS_SEDN_GIFT = "logic.friendHandler.giveSingleGift";
        /// <summary>
        /// 好友接受礼物
        /// </summary>
        public const string ROUTE_FRIENDS_RECEIVE_GIFT = "logic.friendHandler.receiveFriendGift";
        /// <summary>
        /// 批量赠送
        /// </summary>
        public const string ROUTE_FRIENDS_BATCH_SEND_GIFT = "logic.friendHandler.batchGive";
        /// <summary>
        /// 批量领取
        /// </summary>
        public const string ROUTE_FRIENDS_BATCH_RECEIVE_GIFT = "logic.friendHandler.batchReceive";

        /// <summary>
        /// 推送请求数据是赠送还是领取，再显示
        /// </summary>
        public const string CAN_RECEIVE_GIFT_PUSH = "onGiveGift";
        /// <summary>
        /// 好友调换阵容
        /// </summary>
        public const string ROUTE_FRIENDS_INTERCHANGE = "logic.friendHandler.interchange";

        /// <summary>
        /// 卡牌图鉴
        /// </summary>
        public const string ROUTE_GET_CARDHISTORY = "logic.illustrationHandler.getPlayerIllustration";
        /// <summary>
        /// 家园神职数量推送
        /// </summary>
        public const string ROUTE_HOME_RECEIVE = "onDeityPower";
        /// <summary>
        /// 家园灵力推送
        /// </summary>
        public const string ROUTE_HOME_SOULFORCE_RECEIVE = "onSoulForce";
        /// <summary>
        /// 新邮件的数量
        /// </summary>
        public const string ROUTE_HOME_MESSAGE_RECEIVE = "onMail";
        /// <summary>
        /// 请求邮箱列表
        /// </summary>
        public const string ROUTE_MESSAGE_RECEIVE = "logic.mailHandler.getMail";
        /// <summary>
        /// 检查邮箱是否有新邮件
        /// </summary>
        public const string ROUTE_MESSAGE_CHECKMAIL = "logic.mailHandler.checkMail";

        /// <summary>
        /// 発送聊天信息
        /// </summary>
        public const string ROUTE_CHAT_SEND = "chat.chatHandler.send";
        /// <summary>
        /// 推送聊天信息
        /// </summary>
        public const string ROUTE_CHAT_RECEIVE = "onChat";

        /// <summary>
        /// 开启活动单服活动
        /// </summary>
        public const string ROUTE_ENTER_ACTIVITY = "logic.activityHandler.getActivityList";
        /// <summary>
        /// 请求单服活动信息
        /// </summary>
        public const string ROUTE_ACTIVITY = "logic.activityHandler.getActivityProcess";

        /// <summary>
        /// 回复不同单服活动的请求信息
        /// </summary>
        public const string ROUTE_ACTIVITY_REPLY = "logic.activityHandler.replyActivity";

        /// <summary>
        /// 天界试练的关卡信息
        /// </summary>
        public const string ROUTE_FIGHT_ACTIVITY = "logic.activityHandler.getActivityInstances";

        /// <summary>
        /// 进入该关卡试练
        /// </summary>
        public const string ROUTE_ENTER_ACTIVITY_FIGHT_NODE = "logic.activityHandler.enterActivityInstance";
        /// <summary>
        /// 请求新通关某关获得的资源量
        /// </summary>
        public const string ROUTE_ACTIVITY_MTZZ_RES = "logic.activityHandler.enterActivityMTZZ";

        /// <summary>
        /// 购买仙宗先锋令发送的数据包
        /// </summary>
        public const string ROUTE_ACTIVITY_BUY_TIMES = "logic.activityHandler.buyActivityTimes";

        /// <summary>
        /// 查看仙宗列表
        /// </summary>
        public const string ROUTE_GET_FACTION_LIST = "logic.factionHandler.getFactionList";
        /// <summary>
        /// 创建仙宗
        /// </summary>
        public const string ROUTE_CREATE_FACTION = "logic.factionHandler.createFaction";
        /// <summary>
        /// 搜索仙宗
        /// </summary>
        public const string ROUTE_SEARCH_FACTION = "logic.factionHandler.searchFactionByName";
        /// <summary>
        /// 加入仙宗
        /// </summary>
        public const string ROUTE_JOIN_FACTION = "logic.factionHandler.joinFaction";
        /// <summary>
        /// 查看仙宗
        /// </summary>
        public const string ROUTE_GO_FACTION_HOME = "logic.factionHandler.getFactionHome";

        /// <summary>
        /// 查看仙宗申请
        /// </summary>
        public const string ROUTE_LINGYUNGE_CHECK_LIST = "logic.factionHandler.getFactionAuditList";
        /// <summary>
        /// 查询邀请列表
        /// </summary>
        public const string ROUTE_GET_INVITE_LIST = "logic.factionHandler.getInviteFactionList";
        /// <summary>
        /// 批准拒绝加入仙宗
        /// </summary>
        public const string ROUTE_AGREE_REFUSE_JOIN_FACTION = "logic.factionHandler.updateFactionMember";

        /// <summary>
        /// 仙宗成员列表
        /// </summary>
        public const string ROUTE_GET_FACTION_MEMBER_LIST = "logic.factionHandler.getFactionMemberList";
        /// <summary>
        /// 踢出人员
        /// </summary>
        public const string ROUTE_REMOVE_FACTION_MEMBER = "logic.factionHandler.removeFactionMember";
        /// <summary>
        /// 任命成员
        /// </summary>
        public const string ROUTE_NOMINATE_MEMBER = "logic.factionHandler.appointViceLeader";
        /// <summary>
        /// 解散仙宗
        /// </summary>
        public const string ROUTE_DISMISS_FACTION = "logic.factionHandler.removeFactionInfo";
        /// <summary>
        /// 修改仙宗宣言
        /// </summary>
        public const string ROUTE_ALTER_NOTICE = "logic.factionHandler.updateNotice";
        /// <summary>
        /// 宗主禅让
        /// </summary>
        public const string ROUTE_PRESIDENT_ABDICATE = "logic.factionHandler.leaderAbdicate";
        /// <summary>
        /// 领取技能学习
        /// </summary>
        public const string ROUTE_LEARN_SKILL = "logic.factionHandler.learnSkill";

        /// <summary>
        /// 宗主解散仙宗推送
        /// </summary>
        public const string ROUTE_FACTION_DISMISS_RECEIVE = "onRemoveFaction";
        /// <summary>
        /// 宗主踢出仙宗推送
        /// </summary>
        public const string ROUTE_FACTION_FIRE_RECEIVE = "onFirePlayer";

        /// <summary>
        /// 灵物阁老板娘查看
        /// </summary>
        public const string ROUTE_GET_BLACK_MARKET = "logic.factionHandler.getFactionMarket";
        /// <summary>
        /// 老板娘兑换物品
        /// </summary>
        public const string ROUTE_FACTION_MARKET_EXCHANGE = "logic.factionHandler.buyFactionMarketGoods";
        /// <summary>
        /// 兑换物品
        /// </summary>
        public const string ROUTE_FACTION_ENSHRINEMENT_EXCHANGE = "logic.factionHandler.buyMemberGoods";
        /// <summary>
        /// 获取祠堂道具信息
        /// </summary>
        public const string ROUTE_GET_ENSHRINEMENT = "logic.factionHandler.getMemberGoods";
        /// <summary>
        /// 刷新祠堂道具
        /// </summary>
        public const string ROUTE_REFRESH_ENSHRINEMENT = "logic.factionHandler.refreshPlayerGoods";

        /// <summary>
        /// 请求仙宗战场数据
        /// </summary>
        public const string ROUTE_FACTION_BATTLE_AREA = "logic.factionHandler.getFactionBattleArea";
        /// <summary>
        /// 进入仙宗战场后进入主场景
        /// </summary>
        public const string ROUTE_FACTION_BATTLE_INSTANCE = "logic.factionHandler.getBattleInstance";
        /// <summary>
        /// 显示仙宗战场中自己的排名
        /// </summary>
        public const string ROUTE_FACTION_BATTLE_RANKING = "logic.factionHandler.getBattleRanking";
        /// <summary>
        /// 显示内门弟子增加伤害排名
        /// </summary>
        public const string ROUTE_FACTION_BATTLE_DAMAGE_RANKING = "logic.factionHandler.getInnerDamageRanking";
        /// <summary>
        /// 捐献和等级
        /// </summary>
        public const string ROUTE_FACTION_BATTLE_MAKE_ENCOURAGE_RANKING = "logic.factionHandler.encourageBattle";
        /// <summary>
        /// 查找加成
        /// </summary>
        public const string ROUTE_FACTION_BATTLE_GET_ENCOURAGE_RANKING = "logic.factionHandler.getEncourageRanking";
        /// <summary>
        /// 重置关卡
        /// </summary>
        public const string ROUTE_FACTION_BATTLE_RESET = "logic.factionHandler.resetBattle";
        /// <summary>
        /// 准备开始帮派战
        /// </summary>
        public const string ROUTE_FACTION_BATTLE_PREPARE = "logic.factionHandler.prepareFactionBattle";

        /// <summary>
        /// 批量和单独捏碎道具
        /// </summary>
        public const string ROUTE_CONSUME_PROPS = "logic.propsHandler.consumeProps";
        /// <summary>
        /// 批量捏碎
        /// </summary>
        public const string ROUNT_BATCH_CONSUME_PROPS = "logic.propsHandler.batchConsumeProps";

        /// <summary>
        /// 请求玩家签到契约
        /// </summary>
        public const string ROUTE_GET_PLAYER_SIGN = "logic.giftHandler.getPlayerSign";
        /// <summary>
        /// 签到发送
        /// </summary>
        public const string ROUTE_EVERYDAY_SIGN = "logic.giftHandler.everydaySign";
        /// <summary>
        /// 补签
        /// </summary>
        public const string ROUTE_SUPPLEMENT_SIGN = "logic.giftHandler.signedSupplement";
        /// <summary>
        /// 领取礼品包
        /// </summary>
        public const string ROUTE_GET_BOX_GIFT = "logic.giftHandler.getSignGift";
        /// <summary>
        /// 请求签到信息
        /// </summary>
        public const string ROUTE_GET_SIGN_INFO = "logic.signHandler.getPlayerSignInfo";
        /// <summary>
        /// 签到
        /// </summary>
        public const string ROUTE_SIGN = "logic.signHandler.playerEverydaySign";
        /// <summary>
        /// 抢购商店兑换
        /// </summary>
        public const string MARKET_BUY_COMMODITY = "logic.marketHandler.buyCommodity";
        /// <summary>
        /// 商城商品购物
        /// </summary>
        public const string MARKET_BUY_GOODS = "logic.marketHandler.buyCommodity";
        /// <summary>
        /// 抽卡-抓仙侣
        /// </summary>
        public const string MARKET_GET_CARD = "logic.marketHandler.enterDraw";
        /// <summary>
        /// 抓仙侣的内容
        /// </summary>
        public const string MARKET_BUYED_COMMODITY = "logic.marketHandler.getBoughtList";
        /// <summary>
        /// 仙侣抽卡
        /// </summary>
        public const string MARKET_GET_RANDOM_CARD = "logic.marketHandler.drawFromPool";

        /// <summary>
        /// 仙侣低保抽10次
        /// </summary>
        public const string MARKET_GET_RANDOM_CARD_LOW_TEN = "logic.marketHandler.lowTenTimesDraw";
        /// <summary>
        /// 发送vip充值消息
        /// </summary>
        public const string MARKET_VIP_RECHARGE_REQUEST_ORDERNO = "logic.rechargeHandler.createOrder";
        /// <summary>
        /// vip充值消息订单号
        /// </summary>
        public const string MARKET_VIP_RECHARGE_COMMIT = "logic.rechargeHandler.commitRecharge";
        /// <summary>
        /// 领悟法宝
        /// </summary>
        public const string ROUTE_DESTORY_BAN = "logic.banHandler.destroyBan";
        /// <summary>
        /// 获得法宝
        /// </summary>
        public const string ROUTE_RECOVERY_BAN = "logic.banHandler.recoverBan";
        /// <summary>
        /// 法宝礼包领取
        /// </summary>
        public const string ROUTE_AWARD_BAN = "logic.banHandler.settleAccountBan";
        /// <summary>
        /// 单服活动法宝领取
        /// </summary>
        public const string ROUTE_ACTIVITY_AWARD_BAN = "logic.activityHandler.settleAccountBan";
        /// <summary>
        /// 法宝洗炼
        /// </summary>
        public const string ROUTE_SUTRA_REFINE = "logic.sutraHandler.sutraRefine";
        /// <summary>
        /// 显示公告
        /// </summary>
        public const string ROUTE_GET_BILLBOARD = "logic.mailHandler.getNotice";
        /// <summary>
        /// 点石成金
        /// </summary>
        public const string ROUTE_MIDAS_TOUCH = "logic.taskHandler.soulStoneExchangePower";
        /// <summary>
        /// 悬赏令
        /// </summary>
        public const string ROUTE_TASK_LIST = "logic.taskHandler.getPlayerTaskList";
        /// <summary>
        /// 任务领取奖励
        /// </summary>
        public const string ROUTE_TASK_GET_GIFT = "logic.taskHandler.getGiftOfScore";
        /// <summary>
        /// 推送数据
        /// </summary>
        public const string ROUTE_TASK_FINISH = "onTask";
        /// <summary>
        /// 有共享的成绩
        /// </summary>
        public const string ROUTE_SHARE_SCORE = "logic.taskHandler.getShareScore";
        /// <summary>
        /// 成就领取奖励
        /// </summary>
        public const string ROUTE_GET_ACHIEVEMENT_GIFT = "logic.taskHandler.getAchievementGift";
        /// <summary>
        /// 碎片合成
        /// </summary>
        public const string ROUTE_BEGIN_FUSION = "logic.fusionHandler.fusionPieces";
        /// <summary>
        /// 炼丹
        /// </summary>
        public const string ROUTE_SYNTHESIZE = "logic.synthesizeHandler.synthesize";
        /// <summary>
        /// 直接发送数据就是教学结束
        /// </summary>
        public const string ROUTE_GUILD = "logic.playerHandler.updateGuide";
        /// <summary>
        /// 群仙榜单请求的方法
        /// </summary>
        public const string ROUTE_POWER_LIST = "logic.playerHandler.getPowerList";
        /// <summary>
        /// 更改头像id
        /// </summary>
        public const string ROUTE_CHANGE_HEAD_ICO = "logic.playerHandler.setHeadImg";
        /// <summary>
        /// 昵称修改
        /// </summary>
        public const string ROUTE_ALTER_NICKNAME = "logic.settingHandler.updateNickname";
        /// <summary>
        /// 兑换礼包码
        /// </summary>
        public const string ROUTE_EXCHANGE_GIFT = "logic.cdKeyHandler.conversion";
        /// <summary>
        /// 提交bug
        /// </summary>
        public const string ROUTE_FEEDBACK_BUG = "logic.feedBackHandler.saveFeedBacks";
        /// <summary>
        /// 获取仙丹信息
        /// </summary>
        public const string ROUTE_GET_PILL_INFO = "logic.battleArrayHandler.getPlayerPillsBySlotNo";

        /// <summary>
        /// 摘除仙丹
        /// </summary>
        public const string ROUTE_GET_PILL_REMOVE = "logic.battleArrayHandler.removeSlotPill";
        /// <summary>
        /// 配置仙丹
        /// </summary>
        public const string ROUTE_GET_PILL_EAT = "logic.battleArrayHandler.eatPillForSlot";
        /// <summary>
        /// 更换仙丹
        /// </summary>
        public const string ROUTE_GET_PILL_EXCHANGE = "logic.battleArrayHandler.updateSlotPill";
        /// <summary>
        /// 改变挑战者
        /// </summary>
        public const string RANK_CHANGE_CHALLENGER = "logic.pvpHandler.getPVPList";
        /// <summary>
        /// 获取新的挑战顺序
        /// </summary>
        public const string RANK_GET_NEW_ORDER = "logic.pvpHandler.pvpPrepare";
        /// <summary>
        /// 排行榜列表
        /// </summary>
        public const string RANK_LIST = "logic.pvpHandler.getPVPRankList";
        /// <summary>
        /// 斗法市场
        /// </summary>
        public const string RANK_MARKET = "logic.pvpHandler.getPVPMarketList";
        /// <summary>
        /// 刷新斗法市场
        /// </summary>
        public const string RANK_REFRESH_MARKET = "logic.pvpHandler.refreshMarketList";
        /// <summary>
        /// 竞技场挑战
        /// </summary>
        public const string RANK_CHANGE_GET_EXCHANGE = "logic.pvpHandler.pvpBattle";
        /// <summary>
        /// 挑战次数重置
        /// </summary>
        public const string RANK_CHALLENGE_TIMES_RESET = "logic.pvpHandler.buyPVPTimes";
        /// <summary>
        /// 兑换
        /// </summary>
        public const string RANK_RECHANGE_GOODS = "logic.pvpHandler.buyGoods";

        /// <summary>
        /// 重置斗法次数(使用斗法令)
        /// </summary>
        public const string RANK_RESET_PVP_TIMES = "logic.pvpHandler.resetPVPTimes";

        /// <summary>
        /// 斗法战报
        /// </summary>
        public const string RANK_FIGHT_REPORT = "logic.pvpHandler.getFightReport";
        /// <summary>
        /// 习得技能
        /// </summary>
        public const string SKILL_UPGRADE = "logic.cardHandler.gainSkill";
        /// <summary>
        /// 遗忘技能
        /// </summary>
        public const string SKILL_FORGET = "logic.cardHandler.forgetSkill";
        /// <summary>
        /// 请求开启中的活动列表
        /// </summary>
        public const string ROUTE_SPLENDID_OPENITEM = "logic.specialActivityHandler.getSAOpenItemList";
        /// <summary>
        /// 领取奖励
        /// </summary>
        public const string ROUTE_SPLENDID_GET_AWARD = "logic.specialActivityHandler.getSAAward";
        /// <summary>
        /// 领取配置
        /// </summary>
        public const string ROUTE_SPLENDID_GET_CONFIG = "logic.specialActivityHandler.getSAConfig";
        /// <summary>
        /// 收到推送
        /// </summary>
        public const string ROUTE_SPLENDID_RECEIVE = "onSA";
        /// <summary>
        /// 仙媒推送
        /// </summary>
        public const string ROUTE_ON_XIANMEI_STATUS = "onXianMei";
        /// <summary>
        /// 战报推送
        /// </summary>
        public const string ROUTE_ON_FIGHTREPORT_STATUS = "onFightReport";

        /// <summary>
        /// 幸运轮盘开始
        /// </summary>
        public const string LUCK_WHEEL_START = "logic.luckyWheelHandler.startCircle";
        /// <summary>
        /// 免费获取次数
        /// </summary>
        public const string LUCK_WHEEL_TIMES = "logic.luckyWheelHandler.getFreeTimes";
        /// <summary>
        /// 进入七杀塔
        /// </summary>
        public const string ROUTE_TOWER_ENTER = "logic.climbTowerHandler.enterTower";
        /// <summary>
        /// 层信息
        /// </summary>
        public const string ROUTE_TOWER_MONSTERLIST = "logic.climbTowerHandler.getTowerMonsters";
        /// <summary>
        /// 登塔排行
        /// </summary>
        public const string ROUTE_TOWER_RANK = "logic.climbTowerHandler.towerRank";
        /// <summary>
        /// 重置
        /// </summary>
        public const string ROUTE_TOWER_RESET = "logic.climbTowerHandler.resetTower";
        /// <summary>
        /// 领取宝箱排名奖励
        /// </summary>
        public const string ROUTE_TOWER_GET_AWARD = "logic.climbTowerHandler.getTowerGift";
        /// <summary>
        /// 扫荡
        /// </summary>
        public const string ROUTE_TOWER_SWEEP = "logic.climbTowerHandler.towerMoveUp";
        /// <summary>
        /// 七杀塔中取消扫荡
        /// </summary>
        public const string ROUTE_TOWER_CANCEL_SWEEP = "logic.climbTowerHandler.cancelMoveUp";
        /// <summary>
        /// 立刻完成扫荡
        /// </summary>
        public const string ROUTE_TOWER_ACHIEVE = "logic.climbTowerHandler.rightNowFinish";
        /// <summary>
        /// 七杀塔中战斗
        /// </summary>
        public const string ROUTE_TOWER_BATTLE = "logic.climbTowerHandler.towerBattle";
        /// <summary>
        /// 仙侣技能的激活
        /// </summary>
        public const string ROUTE_SPRITESKILL_ACTIVE = "logic.lingqiSkillHandler.learnLingqiSkill";
        /// <summary>
        /// 仙侣技能升级
        /// </summary>
        public const string ROUTE_SPRITESKILL_UPGRADE = "logic.lingqiSkillHandler.AddLingqiSkillExp";
        /// <summary>
        /// 装备技能
        /// </summary>
        public const string ROUTE_SPRITESKILL_EQUIP = "logic.lingqiSkillHandler.EquipLingqiSkill";
        /// <summary>
        /// 仙侣碎片拥有情况
        /// </summary>
        public const string ROUTE_SPRITESKILL_GET_PIECES = "logic.lingqiRapeHandler.getPiecesInfo";
        /// <summary>
        /// 夺取技能碎片
        /// </summary>
        public const string ROUTE_SPRITESKILL_SNATCH_PIECES = "logic.lingqiRapeHandler.startRapeBattle";
    }
}
