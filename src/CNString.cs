/// <summary>
/// Holds the simplified Chinese display text for a game client as public constants, grouped by
/// feature into public nested classes such as friends, sect, market, chat and login, so a caller
/// reaches a value as CNString.Market.SUCCESS_BUY. Every member is a const string except
/// FactionTipsString.ACTIVITY_BATTLE_ERROR_CODE and LoginStr.SERVER_LIST_STATUS, which are static
/// string arrays read by index. The class has no methods and holds no state beyond these values.
/// Many messages are composite format strings whose {n} items string.Format fills in order. Many
/// wrap text in a bracketed six-digit hex color tag closed by [-]. Several values pack a list into
/// one string, with ',', '|' or '_' between the entries.
/// </summary>
public class CNString
{
    /// <summary>
    /// Each const is a compile-time constant, so the compiler copies its text into every place that
    /// reads it. After editing a value, rebuild any assembly that uses it. The text is fixed at
    /// compile time and cannot be switched at runtime.
    /// </summary>
    public const string FAILD_GET_UPDATE_URL = "获取更新失败，请查看网络是否正常!";
    public const string FAILD_UC_LOGIN = "登录状态异常!";
    public const string DIS_CONNECT = "和服务器断开连接!";
    public const string ERROR_VERSION = "客户端版本错误，请更新客户端版本！";
    public const string NOT_CONNECT = "服务器关闭，请重新连接!";
    public const string SERVER_ERROR = "服务器异常!";
    public const string TIME_OUT_REQUEST = "请求超时！";
    /// <summary>
    /// RECONNECT and REFUSE are short labels meaning retry and cancel. REFUSE has the same text as
    /// BanStr.BAN_MINI_GAME_CANCLE and RankListStr.EXCHANGE_CANCEL, but each is its own constant,
    /// so editing one leaves the others unchanged.
    /// </summary>
    public const string RECONNECT = "重试";
    public const string REFUSE = "取消";
    public const string GOLBAL_ERROR = "请求数据错误!";
    public const string NO_SAPCE = "背包已满，清理后再来吧！";
    public const string NO_SAPCE_CARD = "卡牌已满，清理后再来吧！";
    public const string NO_SAPCE_SUTRA = "法宝已满，清理后再来吧！";
    public const string NO_SAPCE_PROP = "道具已满，清理后再来吧！";
    /// <summary>
    /// The embedded \n fixes where the message breaks into two lines, whatever the width of the
    /// area it is shown in.
    /// </summary>
    public const string OLD_GAME_VERSION = "有新版本啦！为了更好的游戏体验，\n请下载并安装新客户端。";
    /// <summary>
    /// The single {0} takes the feature name. For example, string.Format(OPEN_FUNCTION_DESC, "坊市")
    /// gives "恭喜您解锁了坊市".
    /// </summary>
    public const string OPEN_FUNCTION_DESC = "恭喜您解锁了{0}";
    /// <summary>
    /// The {0} takes a level number: string.Format(OPEN_FUNCTION_NEED_LEVEL, 30) gives "该功能30级开放！".
    /// OPEN_FUNCTION_TIP below is a shorter form that takes the same argument.
    /// </summary>
    public const string OPEN_FUNCTION_NEED_LEVEL = "该功能{0}级开放！";
    public const string EMPTY = "无";
    public const string INPUT_OTHER_PLAYER = "请输入其他玩家！";
    public const string GET_AWARD_SUCCESS = "领取成功";
    public const string GET_AWARD_FAIL = "领取失败";
    public const string DOWNLOAD_TIPS = "为了更好的游戏体验，建议\n在WIFI环境下载。\n\n是否继续？\n";
    public const string DOWN_RES_ERROR = "下载资源失败，请重试！";
    public const string DOWN_RES_ERROR2 = "配置数据获取失败，请重试！";
    /// <summary>
    /// The leading space is part of the value, so the result can be appended straight after a
    /// label. For example, string.Format(PLUS, 5) gives " +5".
    /// </summary>
    public const string PLUS = " +{0}";
    /// <summary>
    /// No placeholder, so a level is appended by concatenation: "LV." + 12 gives "LV.12".
    /// FactionTipsString.FACTION_LEVEL is the same prefix without the dot.
    /// </summary>
    public const string LEVEL = "LV.";
    public const string NO_RECHARGE = "充值功能敬请期待！";
    public const string QUIT_GAME = "是否退出游戏！";
    public const string OPEN_FUNCTION_TIP = "{0}级开启";
    /// <summary>
    /// The single character means ten thousand. For example, 150000 written as 15 followed by it
    /// reads "15万".
    /// </summary>
    public const string Not_WAN = "万";
    public const string FIGHT_POWER = "战斗力";
    /// <summary>
    /// This is a .NET custom DateTime format rather than a composite one. yyyy, MM and dd become a
    /// four-digit year, a two-digit month and a two-digit day. The Chinese unit characters between
    /// them are copied literally, because they are not format specifiers.
    /// </summary>
    public const string DATA_TIME = "yyyy年MM月dd日";
    public const string PAGE_TITLE = "页";
	public const string ALREADY_ACTIVE = "已激活:";

	/// <summary>
	/// The nested classes are public but not static. Nothing stops a caller from creating an
	/// instance, but an instance carries no data, since every member is const or static.
	/// </summary>
	public class FriendsStr
	{
		public const string DELETE_SUC = "删除好友成功!";
		public const string SEARCH_RESULT = "该玩家不存在，请重新查找！";
		public const string ADD_FRIEND_SUC = "好友申请发送成功，请等待！";
		public const string SELF_LIMIT_MAX = "好友数量已达上限！";
		public const string FRIEND_LIMIT_MAX = "您邀请的好友总人数达到上限!";
		public const string FRIEND_DELETE_CONFIRM = "确定要删除该好友吗？";
		public const string NO_INPUT = "请输入搜索内容";
		public const string ADD_ALREADY = "已是好友";
		public const string SEND_MSG_ALREADY = "已发申请";
		public const string OTHER_REFUSED = "拒绝您的添加请求";

		public const string SEND_GIFT_NOTIMES_ERROR = "已到今日送出上限，明天继续吧~";
		public const string SEND_GIFT_SENDED_ERROR = "已经向该玩家赠送过了";
		public const string SEND_GIFT_ALL_ERROR = "已经向所有好友赠送过了";
		public const string SEND_GIFT_SUCCESS = "赠送成功";
		public const string SEND_GIFT_ERROR = "赠送失败";
		public const string RECEIVE_GIFT_NOTIMES_ERROR = "已到今日领取上限，明天继续吧~";
		public const string RECEIVE_GIFT_RECEIVED_ERROR = "已经领取过了";
		public const string RECEIVE_GIFT_NO_ERROR = "没有可领取的";
		public const string RECEIVE_GIFT_ERROR = "领取失败";
		/// <summary>
		/// The {0} is the amount gained. For example, string.Format(RECEIVE_GIFT_SUCCESS, 5) gives
		/// "领取成功，神识 +5".
		/// </summary>
		public const string RECEIVE_GIFT_SUCCESS = "领取成功，神识 +{0}";
		/// <summary>
		/// GIFT_NUM needs two arguments: string.Format(GIFT_NUM, 3, 10) gives "3/10". If fewer
		/// arguments are passed than the highest index needs, string.Format throws FormatException,
		/// and that holds for every multi-item string here.
		/// </summary>
		public const string GIFT_NUM = "{0}/{1}";

		public const string INTERCHANGE = "切磋";
	}

    public class BattleStr
    {
        /// <summary>
        /// NOT_ENOUGH_LEVEL and NOT_ENOUGH_LEVEL3 differ only in the speed multiplier written into
        /// the text. Each takes the unlock level as {0}.
        /// </summary>
        public const string NOT_ENOUGH_LEVEL = "{0}级开启2倍加速功能！";
        public const string NOT_ENOUGH_LEVEL3 = "{0}级开启3倍加速功能！";
        public const string NOT_RESET_TIMES = "今日重置次数已经用完";
        public const string SWEEP_POWER_NOT_ENOUGH = "神识不足！";
		public const string SWEEP_TIMES_NOT_ENOUGH = "探索次数不足！";
        /// <summary>
        /// The {0} is the ordinal of the attempt: 3 gives "第3次".
        /// </summary>
        public const string SWEEP_TITLE = "第{0}次";
        /// <summary>
        /// The 30 is literal text, not a placeholder, so the message shows the number written here
        /// whatever limit is actually applied.
        /// </summary>
        public const string SWEEP_MAX_TIMES = "每回最多可扫荡30次";
        public const string SKIP_CONDITION_3START = "3星通关后可以使用";
        public const string SKIP_CONDITION = "通关一次后可以使用";
    }
    public class FightingCapacityShowStr
    {
        public const string GOTO_MESSAGE_TO_SEE_GIFT = "您的奖励已经发送至您的邮箱";
        public const string Get_ALL_GIFTS = "您已获得全部奖励";
        public const string PACKGE_ROOM_NOT_ENOUGH = "背包空间不足，请至邮箱查收奖励";
    }

    public class PackgeStr
    {
        public const string NOT_ENOUGH_GOLD_KEY = "黄金钥匙不足";
        public const string NOT_ENOUGH_SILVER_KEY = "白银钥匙不足";
        public const string NOT_ENOUGH_COPPER_KEY = "青铜钥匙不足";
    }

    public class FactionTipsString
    {
        //创建宗门
        public const string CREATE_FAIL = "宗门创建失败!";
        public const string CREATE_NAME_REPEAT = "该名称已被占用！";
        public const string SEARCH_FAIL = "该宗门不存在！";
        public const string CREATE_SILVER_SHORTAGE = "银两不足！";
        public const string CREATE_STONE_SHORTAGE = "灵石不足";
        /// <summary>
        /// The {0} is the required sect level: 2 gives "宗门等级2级开启".
        /// </summary>
        public const string FACTION_OPEN_BATTLE_AREA = "宗门等级{0}级开启";
        public const string CREATE_ALREADY_IN_FACTION = "您已拥有宗门";
        /// <summary>
        /// The level 20 is written into the text, as it is in INVITE_JOIN_LEVEL_LOW below. A
        /// different threshold needs both strings edited by hand.
        /// </summary>
        public const string CREATE_LEVEL_LOW = "20级可加入或创建宗门";
        public const string CREATE_NAME_NULL = "请输入宗门名称!";

        public const string APPLY_JOIN_SUCCESS = "申请发送成功!";

        public const string INVITE_JOIN_NOT_FOUND = "该玩家不存在！";
        public const string INVITE_JOIN_SUCCESS = "邀请发送成功！";
        public const string INVITE_JOIN_LEVEL_LOW = "该玩家等级未达到20级！";
        public const string INVITE_JOIN_ALREDAY_OTHER = "该玩家已加入别的宗门！";
        public const string INVITE_JOIN_ALREDAY_JOIN = "该玩家已是本门弟子！";
        public const string INVITE_JOIN_ALREDAY_INVITE = "该玩家已发来申请！";
        public const string INVITE_JOIN_ALREDAY_INVITEED = "邀请已发送，请等候！";
        public const string INVITE_JOIN_FACTION_FULL = "人数已满，提升宗门等级可招募更多弟子";
        public const string APPLY_FACTION_FULL = "该宗门人数已满";




        //职位
        public const string STRING_PRESIDENT = "宗主";
        public const string STRING_VICE_PRESIDENT = "副宗主";

        /// <summary>
        /// The trailing space is part of the value. Trimming it changes the spacing wherever the
        /// title is joined to following text.
        /// </summary>
        public const string STRING_APPRENTICE = "弟子 ";

        public const string VICE_PRESIDENT_TWO = "副宗主最多为2人 !";

        public const string FACTION_DISMISS_RECEIVE = "宗门已经解散!";
        public const string FACTION_FIRE_RECEIVE = "你被移出宗门!";



        //宗门典藏
        public const string TODY_BUY_NUM = "【剩余 {0} 次】";
        public const string TODY_BUY_NUM_ENSHRINEMENT = "【可兑换 {0} 次】";
        public const string EVERY_DAY_EXCHANGE_ONCE = "每天只能兑换一次！";
        public const string CONTRIBUTE_NOT_ENOUGH = "贡献度不够，无法兑换！";
        public const string EXCHANGE_SUCCESS = "兑换成功！";
        /// <summary>
        /// [ff9c00] opens a color span and [-] closes it, so only the substituted name is colored.
        /// For example, "回神丹" gives "确定要兑换[ff9c00]回神丹[-]吗？".
        /// </summary>
        public const string EXCHANGE_CONFIRM = "确定要兑换[ff9c00]{0}[-]吗？";

        //宗门坛
        public const string LEARN_COUNT_UPPER_LIMIT = "学习次数已达上限！";
        public const string CREATE_SUCCESS = "创建成功，快去邀请弟子加入吧！";
        /// <summary>
        /// The color span covers both the number and the currency word after it, so the cost and
        /// its unit share one color.
        /// </summary>
        public const string ENSHRINEMENT_REFRESH_COST_STONE = "是否花费[48fe00]{0}灵石[-]刷新典藏？";
        public const string GOODS_NOT_ENOUGH = "今日次数不足！";
        public const string LEARN_TOO_MUCH = "今日已祭拜，明天再来吧！";
        public const string LEARN_RESULT = "祭拜成功!";

        //宗门列表
        public const string ADD_CONTRIBUTE = "个人贡献 +{0}";
        public const string ADD_CONSTRUCTION = "宗门建设 +{0}";
        public const string MEMBER_OFFLINE = "离线";
        public const string ALREADY_APPLY = "已申请";
        public const string REFRESH_TIMES_NONE = "刷新次数已用完";
        //解散宗门
        public const string DISMISS_TIPS = "确定要解散宗门？";
        public const string DISMISS_TITLE = "解散宗门";


        /// <summary>
        /// The one-hour wait appears as literal text in INVITE_TIME_FAIL, JOIN_TIME_FAIL and
        /// CREATE_TIME_FAIL, and none of them has a placeholder for it.
        /// </summary>
        public const string INVITE_TIME_FAIL = "邀请失败！该玩家退出宗门尚不足1小时";
        public const string JOIN_TIME_FAIL = "申请失败！退出宗门尚不足1小时";
        public const string CREATE_TIME_FAIL = "宗门创建失败!退出宗门尚不足1小时";

        public const string NO_FACTION_NOTICE = "您还没有宗门哦~";

        /// <summary>
        /// The sect name in {0} is colored, and \n puts the question on its own line.
        /// FACTION_ABDICATE_CONFIRM and FACTION_FIRE_CONFIRM follow the same pattern with a member
        /// name.
        /// </summary>
        public const string FACTION_EXIT_CONFIRM = "您即将退出宗门[00ff00]{0}[-]\n确定要继续吗？";
        public const string FACTION_ABDICATE_CONFIRM = "您即将禅位给[00ff00]{0}[-]\n确定要继续吗？";
        public const string FACTION_FIRE_CONFIRM = "[00ff00]{0}[-]将被逐出宗门\n确定要继续吗？";

        /// <summary>
        /// The % is an ordinary character outside the format item, so 10 gives "全宗门成员攻击+10%".
        /// FACTION_BATTLE_CUR_ATK and FACTION_BATTLE_ATK_UPDATE use the full-width ％ instead.
        /// </summary>
        public const string FACTION_ENCOURAGE_ADD_ATK = "全宗门成员攻击+{0}%";
        public const string FACTION_ENCOURAGE_ADD_ATTRIBUTE = "个人获得宗门贡献+{0}";

        public const string FACTION_ACTIVE_ACOUNT = "活跃度:{0}";

        public const string FACTION_BATTLE_CUR_ATK = "当前攻击 +{0}％";
        /// <summary>
        /// The two spaces after the colon are part of the value.
        /// </summary>
        public const string FACTION_BATTLE_LEFT_TIME = "剩余次数:  {0}";

        public const string FACTION_BATTLE_LAST_TIME = "在{0}内通关可获得额外奖励";
        public const string FACTION_BATTLE_NOT_PASS = "副本尚未通关！";

        /// <summary>
        /// The value ends with a comma rather than a full stop, so on its own it reads as an
        /// unfinished sentence. FACTION_BATTLE_CAN_RESET holds the question that completes it.
        /// </summary>
        public const string FACTION_BATTLE_RESET_COST = "重置试炼需要消耗{0}活跃度,";
        public const string FACTION_BATTLE_CAN_RESET = "是否要重置?";
        public const string FACTION_BATTLE_RESET_NOT_ENOUGH = "活跃度不足！";

		public const string FACTION_BATTLE_NOT_OPEN = "未开启";
		public const string FACTION_BATTLE_EVER_PASS = "已完成";
		public const string FACTION_BATTLE_NO_TIME = "今日次数已用光！";
	    public const string FACTION_BATTLE_NO_OPEN = "试炼尚未开启！";
		/// <summary>
		/// The spaces between the characters are part of the value, as in FACTION_BATTLE_TITLE.
		/// Removing them changes how wide the label renders.
		/// </summary>
		public const string FACTION_BATTLE = "副 本";

		public const string FACTION_BATTLE_AREA_PASSED = "副本已通关！";
		public const string FACTION_BATTLE_NOD_CLOSE = "副本尚未开启！";
        public const string FACTION_BATTLE_NOT_IN_PARTY = "尚未加入宗门！";

        public const string FACTION_BATTLE_PASS_USE_TIME = "耗时 ";
        public const string FACTION_BATTLE_FIRST_PASS_USE_TIME = "通关时间 ";
        public const string FACTION_BATTLE_BIGGEST_ENCOURAGE = "鼓舞已达上限！";

        public const string FACTION_LEVEL = "LV";
        public const string FACTION_MASTER = "";

		public const string FACTION_BATTLE_TITLE = "宗 门 试 炼" ;
		public const string FACTION_BATTLE_CUR_PROGRESS = "当前进度:";
		public const string FACTION_BATTLE_OUT_ATK = "输出伤害:";
		public const string FACTION_BATTLE_TOTAL_OUT_ATK = "累计伤害:";
		public const string FACTION_BATTLE_ATK_UPDATE = "提升{0}％攻击";
		public const string FACTION_BATTLE_CUR_RANK = "当前排名:";
		public const string FACTION_BATTLE_GET_SOULEPOWER = "获得银两:" ;

		/// <summary>
		/// The + joins only string literals, so the compiler folds them into one constant. A
		/// non-constant operand would stop this from compiling as const. The six rules are split by
		/// \n, with \t after each number. Every figure in the rules is literal text.
		/// </summary>
		public const string ACTIVITY_BATTLE_RULE_DESC = "1.\t宗门等级达到2级就可以开启宗门试炼。每个试炼第一次开启免费。" +
													"\n2.\t试炼通关后，会长和副会长可以选择重置，每次重置会消耗宗门活跃度。宗门成员每天使用神识就可以增加活跃度，1神识=1活跃度，每人每天上限400点。" +
													"\n3.\t宗门成员轮流挑战，怪物血量不恢复。每个宗门成员每天可以挑战每个宗门试炼两次。击杀每个试炼副本后就可以继续挑战下一个试炼副本，不消耗次数。" +
													"\n4.\t任何宗门成员都可通过鼓舞增加全宗门试炼时的攻击力，并获得宗门贡献。攻击力加成最高可到50%，且只在本试炼生效。" +
													"\n5.\t每个宗门试炼通关时，所有参与试炼的成员都可以获得一定的宗门贡献，累计伤害排名较高的玩家可以获得更多。如果在试炼开启/重置后的120小时内通关还可以获得更多的贡献奖励。击杀最后BOSS的玩家可以获得额外的宗门贡献奖励。" +
													"\n6.\t每次挑战后，玩家会随机获得战利品，还可根据本次的总伤害获得一定的银两奖励。 ";

		/// <summary>
		/// An array cannot be const, so this is a static field with no readonly. The field, or any
		/// of its eleven entries, can be replaced at runtime. Valid indices are 0 to 10, and any
		/// other index throws IndexOutOfRangeException. Entry 4 begins with a space and entry 2 has
		/// a space before its "!"; both spaces are part of the text.
		/// </summary>
		public static string[] ACTIVITY_BATTLE_ERROR_CODE = {"宗门不存在!", "已达最大鼓舞次数!", "灵石不够 !", "副本尚未开启!", " 副本已经结束!", "权限不够!", "副本尚未完成!", "活跃度不够!", "等级不够!", "其他宗门成员正在战斗，请稍后再试！", "进入次数不够!"} ;

    }

    public class PropString
    {
        //道具相关
        public const string HUI_SHEN_DAN_NOT_ENOUGH = "回神丹不足！";
        /// <summary>
        /// The {0} is the count owned: 7 gives "拥有：7".
        /// </summary>
        public const string HAVE_HOW_MANY_HUISHENDAN = "拥有：{0}";
        /// <summary>
        /// All nine attribute names from PROP_BLOOD to PROP_CRIT_MULTIPLE are wrapped in the same
        /// [e9c602] color span, so they share one highlight when inlined into longer text.
        /// </summary>
        public const string PROP_BLOOD = "[e9c602]精血[-]";
        public const string PROP_ATTACK = "[e9c602]攻击[-]";
        public const string PROP_PHYSICS_DEFENCE = "[e9c602]武防[-]";
        public const string PROP_MAGIC_DEFENCE = "[e9c602]法防[-]";
        public const string PROP_HIT_RATES = "[e9c602]命中[-]";
        public const string PROP_DODGE_RATES = "[e9c602]闪避[-]";
        public const string PROP_CRIT_RATES = "[e9c602]暴击[-]";
        public const string PROP_CRIT_RESIST = "[e9c602]抗暴[-]";
        public const string PROP_CRIT_MULTIPLE = "[e9c602]暴倍[-]";

        /// <summary>
        /// Six rank names separated by '|'. string.Split('|') yields six elements, indices 0 to 5,
        /// in the order written.
        /// </summary>
        public const string CARD_TALENT = "散仙|地仙|天仙|玄仙|金仙|大罗金仙";
        public const string CARD_TALENT_NOT = "无";
        public const string SELECT_BUTTON = "选择";

        public const string BATCH_USE_TIP = "请选择使用数量";

		public const string BATHC_USE_RES_TITLE = "第{0}个";
        public const string PROP_NOT_ENOUGH = "道具数量不足";
        /// <summary>
        /// The {0} is the current value after use. USE_SOULFORCE follows the same pattern for a
        /// different resource.
        /// </summary>
        public const string USE_HUISHEDAN = "使用回神丹成功，当前神识{0}";
		public const string USE_SOULFORCE = "使用魂力丹成功，当前魂力{0}" ;

		public const string USE_PROTECT_TIME = "使用免战令成功，剩余保护时间增加{0}";
		/// <summary>
		/// The {0} is a threshold supplied as text, since it is substituted directly after "超过".
		/// </summary>
		public const string USE_PROTECT_FAIL = "保护时间超过{0}，无法使用免战令";
		/// <summary>
		/// Like BattleStr.SWEEP_MAX_TIMES, the limit of 30 is literal text.
		/// </summary>
		public const string BATCHUSE_MAX_TIMES = "单次使用数量不能超过30" ;
    }

    public class GiftTipsString
    {
        public const string SIGN_GET_SILVER = "签到成功，获得 {0}银两！";
        public const string SIGN_GET_STONE = "签到成功，获得 {0}灵石！";
        /// <summary>
        /// Twelve comma-separated Chinese numerals, index 0 being "一". Put into SIGN_MONTH_TITLE,
        /// the entry "三" gives "三月签到".
        /// </summary>
        public const string SIGN_MONTH = "一,二,三,四,五,六,七,八,九,十,十一,十二";
        public const string SIGN_MONTH_TITLE = "{0}月签到";
        public const string SIGN_STONE_NOT_ENOUGH = "灵石不足!";
        public const string SIGN_SUPPLEMENT_FAIL = "无需补签！";
        public const string SIGN_ALL = "本月已全部签到";
        public const string SIGN_TIMES = "本月已累计签到{0}次";

        /// <summary>
        /// The {0} is the month and {1} is a day count: 3 and 20 give "3月/共计20天".
        /// </summary>
        public const string SIGN_ALL_TIMES = "{0}月/共计{1}天";
        public const string SIGN_AWARD_TITLE = "今日签到奖励";
        public const string SIGN_VIP_TIP = "VIP{0}奖励翻倍";
        public const string SIGN_VIP_ICON_TIP = "VIP{0}双倍";
    }

    public class SutraStr
    {
        //法宝相关
        public const string TITLE_LEVEL = "等级:";
        public const string TITLE_SUTRA = "法宝";
        public const string TITLE_PART = "部位:";
        public const string TITLE_EXCLUSIVE = "专属:";
        public const string TITLE_SOURCE = "掉落:";

        public const string RESULT_SOUL_POWER_LACK = "银两不足!";
        public const string RESULT_SUTRA_MAX_LEVEL = "此法宝已是最高等级!";
        public const string RESULT_INTENSIFY_FAIL = "祭炼失败!";
        public const string MATCH_COST_AUTO = "消耗{0}颗灵石补足材料";
        /// <summary>
        /// The :d specifier is valid only for integral types. An int of 15 gives "属性提升值15%". A
        /// float, double or decimal argument makes string.Format throw FormatException.
        /// </summary>
        public const string ELEVATE_VALUE = "属性提升值{0:d}%";

		public const string AUTO_FIXED_PROP_NEED_VIP = "需要VIP{0}开启此功能";
		public const string DONT_NEED_PROP = "材料足够，无需消耗灵石" ;

		/// <summary>
		/// The trailing space is part of the value and separates it from whatever follows.
		/// </summary>
		public const string LEVEL_UP_DUBLE = "暴击 " ;
		public const string TITLE_LEVELS = "等级";

		public const string PLEASE_ADD_SUTRA = "请添加法宝";
		/// <summary>
		/// The {0} is the name of the holder: "张三" gives "此法宝已被张三装备，是否装备？".
		/// </summary>
		public const string TAKE_ON_SUTRA = "此法宝已被{0}装备，是否装备？" ;

    }

    public class PlayerStr
    {
        public const string NAME_SOULSTONE = "灵石";
        public const string NAME_SOULPOWER = "银两";
        public const string NAME_DEITYPOWER = "神识";
        public const string FINAL_LEVEL = "已满级";

		public const string HEAD_ICO_NOT_OPEN = "请先激活此图鉴!";
		public const string HEAD_ICO_SUCCESS = "设置头像成功" ;
    }

    public class CardEvolveStr
    {
        //卡牌进化相关
        //计算进化
        public const string TIP_LEVEL_LACK = "卡牌等级达到{0}级后，再进化！";
        public const string TIP_CARD_LACK = "材料不足，无法完成进化！";
        public const string TIP_PROP_LACK = "进化所需的道具不足!";
        /// <summary>
        /// The break between the two sentences is a carriage return \r, not the \n used elsewhere.
        /// SutraRefineStr.TIP_SILVER_LACK has identical text but is a separate constant.
        /// </summary>
        public const string TIP_SOULPOWER_LACK = "银两不足！\r是否使用点石成金，获得更多银两？";
        /// <summary>
        /// A string argument ignores :s, because string does not implement IFormattable, so "三"
        /// gives "至少三阶层". An integer argument throws FormatException, because "s" is not a standard
        /// numeric format. EVOLUTION_TIP_INFO has the same rule for both of its items.
        /// </summary>
        public const string EVOLUTION_TIP_LEVEL = "至少{0:s}阶层";
        public const string EVOLUTION_TIP_INFO = "一张至少{0:s}阶层{1:s}品质同角色卡牌";
        public const string EXPEND_SOULPOWER = "消耗银两";
        public const string EVOLUTION_HIGHEST_ORANGE = "该卡牌最高可进化到 {0}";
        /// <summary>
        /// Six comma-separated quality names, in the same order as
        /// SkillStr.SKILL_NEED_CARD_QUALITY. The first entry has no color, and each of the other
        /// five carries its own color span. No comma falls inside a tag, so splitting on ',' leaves
        /// every tag whole.
        /// </summary>
        public const string EVOLUTION_MAX_QUALITY = "白卡,[00ff4e]绿卡[-],[00c0ff]蓝卡[-],[ff8ae8]紫卡[-],[fee300]金卡[-],[ee8200]橙卡[-]";
        public const string TIP_CARD_GET_ERROR = "卡牌获取失败";
        public const string BTN_CARD_LEVEL_UP_SELECTED = "选择";
        public const string CONTAIN_UNSAFE_CARDS = "将被吞噬的卡牌中，包含等级较高、或已装备功法的卡牌。是否继续?";

    }

    public class SaleStr
    {
        public const string TIP_SELECT_CARD = "请选择要出售的卡牌！";
        public const string TIP_SELECT_SUTRA = "请选择要出售的法宝！";
        public const string TIP_SELECT_PROP = "请选择要出售的道具！";
        /// <summary>
        /// The {0} is a count and {1} is a unit-and-noun phrase, with no space between them. With 3
        /// and the first SELECT_TIPS entry the result is "已选择3张卡牌，可获得".
        /// </summary>
        public const string ALREADY_SELECT_CARD = "已选择{0}{1}，可获得";
        /// <summary>
        /// Three comma-separated phrases, each a measure word followed by a noun. They come in the
        /// same card, treasure, item order as TIP_SELECT_CARD, TIP_SELECT_SUTRA and
        /// TIP_SELECT_PROP.
        /// </summary>
        public const string SELECT_TIPS = "张卡牌,个法宝,个道具";
    }

    public class SutraRefineStr
    {
        //法宝祭炼
        public const string TIP_PROP_LACK = "材料不足，无法完成祭炼！";
        public const string TIP_SILVER_LACK = "银两不足！\r是否使用点石成金，获得更多银两？";
        public const string TIP_STAR_FINAL = "已祭炼至满级！";
        public const string TIP_SOULEPOWER_LACK = "银两不足，无法完成祭炼！";
        public const string TIP_SOULESTONE_LACK = "灵石不足，无法完成祭炼！";
    }

    public class SutraIntensifyStr
    {
        //法宝强化 
        public const string TIP_SILVER_LACK = "升级所需的银两不足!";
        public const string TIP_LEVEL_MAX = "法宝等级已经升至最大!";
        public const string SUTRA_FINAL_LEVEL = "已满级!";
    }

    public class BattleArrayStr
    {
        public const string TIP_WHEN_CLICK_EVOLUTION_BUTTON = "已达最高品质！";
        /// <summary>
        /// The sign is part of the text, so the argument should be a magnitude. REDUCE_ATTACK with
        /// 20 gives "攻击 -20", while passing -20 gives "攻击 --20".
        /// </summary>
        public const string ADD_ATTACK = "攻击 +{0}";
        public const string REDUCE_ATTACK = "攻击 -{0}";
        public const string LEVEL_OPEN = "{0}级开启";
        public const string CHANGE_FORM_ARRAY_ERROR = "阵法修改不成功！";
        public const string OPEN_BATTLE_ARRAY = "该阵法{0}级开启！";
        public const string SKILL_TYPE_1 = "群体攻击";
        public const string SKILL_TYPE_2 = "群体治疗";
        public const string SKILL_TYPE_3 = "单体";
        /// <summary>
        /// COMBO_STR takes a count word. With the third entry of COMBO_STR_NUM, "三", it gives
        /// "三连击".
        /// </summary>
        public const string COMBO_STR = "{0}连击";
        /// <summary>
        /// Ten comma-separated Chinese numerals, "一" at index 0 through "十" at index 9.
        /// </summary>
        public const string COMBO_STR_NUM = "一,二,三,四,五,六,七,八,九,十";      
        /// <summary>
        /// SKILL_UPGRADE_CONSUM takes four items. {1} must be a six-digit hex color, because it
        /// sits inside brackets to open a tag. For example, ("书", "ff0000", 2, 5) gives
        /// "[00FFF0]升级消耗：[-]书  [ff0000]2[-]/5".
        /// </summary>
        public const string SKILL_UPGRADE_CONSUM = "[00FFF0]升级消耗：[-]{0}  [{1}]{2}[-]/{3}";
        public const string SKILL_MAX_LEVEL = "[00FF00]该技能已升至最高等级[-]";
        public const string SKILL_QUALITY_MAX_LEVEL = "[00FF00]提升卡牌品质后可继续升级[-]";
        public const string NOT_ENOUGH_PROP = "{0}不足";
        public const string BUY_BOOK_BY_STONE = "消耗{0}灵石购买该技能书，\n是否购买？";
        /// <summary>
        /// The [FF0000] tag uses uppercase hex, while most tags in the class use lowercase. The
        /// warning after \n is the only colored part.
        /// </summary>
        public const string REMOVE_SKILL_TIPS = "您确定要遗忘功法{0}吗？\n[FF0000](遗忘后功法将消失)[-]";
        public const string NOT_BOOK_TO_MARKET = "技能书不足，可以通过山河榜挑战和\n坊市购买！是否去购买？";
        public const string USE_BTN = "学习";
        public const string BACK_TEXT = "返 回";
        public const string BATTLE_FORM_TEXT = "阵 法";
        /// <summary>
        /// The four stat labels BATTLE_ARRAY_ADD_BLOOD to BATTLE_ARRAY_ADD_MAGIC_DEF each end with
        /// a space, so a value can follow directly.
        /// </summary>
        public const string BATTLE_ARRAY_ADD_BLOOD = "精血 ";
        public const string BATTLE_ARRAY_ADD_ATTACK = "攻击 ";
        public const string BATTLE_ARRAY_ADD_PHY_DEF = "武防 ";
        public const string BATTLE_ARRAY_ADD_MAGIC_DEF = "法防 ";
		/// <summary>
		/// Six entries separated by '_'. Entries 1 to 4 give the same elements, in the same order,
		/// as CardProfessionName.PROFESSION_1 to PROFESSION_4 and SkillStr.SKILL_ATTRIBUTE indices
		/// 1 to 4.
		/// </summary>
		public const string VOCATION = "任意_水_火_风_雷_EXP";
		public const string VOCATION_ERROR = "卡牌灵根不符合，无法学习！";
		public const string SAME_MARK = "同名卡牌已经上阵！";
		public const string SAME_CARD_IN_BATTLE = "此卡牌已经上阵！";
		/// <summary>
		/// The {0} is the allowed level: 3 gives "当前位置只能装备3级丹药".
		/// </summary>
		public const string PILL_LEVEL_NOT_MATCH = "当前位置只能装备{0}级丹药";
    }

    public class PackageExpansionStr
    {
        //背包扩充
        public const string IS_EXPANSION_TIP = "是否扩充?";
        public const string IS_RECHARGE_TIP = "灵石不足,是否充值?";
        /// <summary>
        /// EXPANSION_SUCESS takes three items: added slots, used slots, total slots. For example,
        /// (5, 40, 50) gives "成功扩充5个格子\n现在已经使用：40/50".
        /// </summary>
        public const string EXPANSION_SUCESS = "成功扩充{0}个格子\n现在已经使用：{1}/{2}";
    }

    public class PackageSaleStr
    {
        //背包出售
        public const string SALE_CARD_TITLE = "出售卡牌";
        public const string SALE_SUTRA_TITLE = "出售法宝";
        public const string SALE_PROP_TITLE = "出售道具";
        public const string SALE_CARD_TIP = "是否出售当前选择的卡牌?";
        public const string SALE_SUTRA_TIP = "是否出售当前选择的法宝?";
        public const string SALE_PROP_TIP = "是否出售当前选择的道具?";
        public const string TIP_CARD_DO_NOT_SALE = "阵容里的卡牌不能出售!";
    }

    public class CardUpLevelStr
    {
        public const string EXPEND_SOUL_POWER = "消耗银两:";
        public const string MAX_LEVEL_1 = "卡牌等级不能超过玩家等级！";
        public const string MAX_LEVEL_2 = "请提升品质后再来吧！";
        public const string CARD_UPGRADE_TOO_MUCH_CARD1 = "经验溢出，是否继续添加卡牌？";
        public const string CARD_UPGRADE_TOO_MUCH_CARD2 = "经验溢出，是否继续升级？";
        public const string CARD_UPGRADE_SILVER_NOT_ENOUGH = "银两不足！";
		public const string ADD_MAINCARD_FIRST = "请添加需要升级的卡牌";
		public const string CARD_FINAL_LEVEL = "卡牌已满级！" ;
		/// <summary>
		/// The limit of six is literal text.
		/// </summary>
		public const string CARD_MORE_SIX = "最多只能选择6张";
		public const string CARD_NO_MAINCARD = "请先选择升级主卡" ;
		public const string AUTO_ADD_CARD_UPGRADE = "低阶卡牌已用完，请手动添加其他卡牌！" ;
		public const string NO_WASTE_CARDS = "卡牌已用完！" ;
    }
    public class Chat
    {
        public const string SYSTEM_HEAD = "";
        /// <summary>
        /// Each of SYSTEM_MESSAHE_HEAD through MY_TO_HEAD opens the same [66FA33] color and closes
        /// it with [-]. The bracketed channel and speaker words inside the span are part of the
        /// text.
        /// </summary>
        public const string SYSTEM_MESSAHE_HEAD = "[66FA33][系统公告][-]";
        public const string WORD_HEAD = "[66FA33][世界][-]";
        public const string FACTION_HEAD = "[66FA33][宗门][-]";
        /// <summary>
        /// MY_HEAD puts the name {0} as the speaker, addressing "你". MY_TO_HEAD swaps the roles and
        /// puts {0} as the listener. MY_INPUT_TO_HEAD is the uncolored form of MY_TO_HEAD.
        /// </summary>
        public const string MY_HEAD = "[66FA33][私聊][{0}]对[你]说:[-]";
        public const string MY_TO_HEAD = "[66FA33][私聊][你]对[{0}]说:[-]";
        public const string MY_INPUT_TO_HEAD = "[你]对[{0}]说:";
        public const string NO_FACTION = "您还没有加入宗门，不能在此频道发言！";
        public const string NO_PRIVATE_OBJECT = "请先选择私聊对象";
        public const string NO_INPUT = "请先输入内容";
        public const string IS_FRIEND = "已是好友";
        public const string WAIT_FOR_CHAT = "您发言过于频繁，稍后重试";
		/// <summary>
		/// The {0} is a number of seconds: 60 gives "您已被禁言,60秒后恢复!".
		/// </summary>
		public const string SHUT_UP = "您已被禁言,{0}秒后恢复!";
    }
    /// <summary>
    /// The constants are numbered from 1, so PROFESSION_n matches index n of
    /// SkillStr.SKILL_ATTRIBUTE, whose index 0 means none.
    /// </summary>
    public class CardProfessionName
    {
        //卡牌
        public const string PROFESSION_1 = "水";
        public const string PROFESSION_2 = "火";
        public const string PROFESSION_3 = "风";
        public const string PROFESSION_4 = "雷";

    }
    public class Market
    {
        //市场
        public const string TODY_BUY_NUM = "【今日可购买 [{0}]{1}[-] 个】";
        public const string BUY_TITLE = "请选择购买 [ff9c00]{0}[-] 数量";
        public const string NOT_ENOUGH_NUM = "今日购买量已达上限，明天再来吧！";
        public const string BUYED_GIFT = "VIP至尊礼包只能购买一次！";
        public const string NOT_ENOUGH_LIN_SHI = "灵石不足，是否去充值？";
        public const string NOT_ENOUGH_HUI_SHEN = "缺少回神丹，请先购买";
        public const string NOT_ENOUGH_PROP = "缺少道具，请先购买";
        public const string RECHARGE_BTN_NAME = "充值";
        public const string NOT_ENOUGH_VIP_LEVLE = "VIP等级不够，无法购买！";

        //VIP特权
        public const string CHINA_YUAN = "元";

        public const string FIRST_TIMES = "首次充值可得 [ff9c00]{0}[-] 倍灵石！";
        /// <summary>
        /// Only {1} and {2} appear, so string.Format needs at least three arguments, and the first
        /// is never shown. Passing two arguments throws FormatException.
        /// </summary>
        public const string FIRST_TIMES_TIPS = "再充值 [ff9c00]{1}[-] 灵石，即可享受 [ff9c00]VIP{2}[-]  服务！";
        /// <summary>
        /// FIRST_TIMES_TIPS_2 takes the current VIP level, the amount still to pay, and the next
        /// level. For example, (1, 100, 2) gives
        /// "您是[006916]VIP1[-]，再充值[006916]100[-]灵石，享受[006916]VIP2[-]服务！".
        /// </summary>
        public const string FIRST_TIMES_TIPS_2 = "您是[006916]VIP{0}[-]，再充值[006916]{1}[-]灵石，享受[006916]VIP{2}[-]服务！";
        public const string MAX_VIP_TIPS = "您已经是至尊级会员了，\n尽享您举世无匹的特权吧！";
        public const string GIFT_CONTENT_TITLE = "{0}至尊礼包内有以下物品";

        public const string NOT_GET_LEVEL1 = "接引失败，没有招仙令了！";
        public const string NOT_ENOUGH_ZHAOXIAN = "招仙令不足！";
        /// <summary>
        /// NOT_GET_LEVEL2 and NOT_GET_LEVEL3 hold identical text, and both match
        /// NOT_ENOUGH_LIN_SHI.
        /// </summary>
        public const string NOT_GET_LEVEL2 = "灵石不足，是否去充值？";
        public const string NOT_GET_LEVEL3 = "灵石不足，是否去充值？";

        public const string FAIL_BUY = "今日购买量已达上限，明天再来吧！";
        public const string SUCCESS_BUY = "购买成功";

		public const string NOT_MONTH = "每天可领取{0}灵石，持续30天。" ;
		/// <summary>
		/// The 3-day renewal window is literal, and \r separates the two sentences. The {0} is the
		/// number of days left.
		/// </summary>
		public const string USING_MONTH = "月卡使用中，剩余{0}天。\r剩余3天时可续购！" ;

		public const string VIP_PREF = "VIP{0}";
		public const string VIP_BOX_BUY_LABEL = "已购买" ;
		public const string VIP_UPGRAD = "恭喜，您的VIP等级提升至{0}级" ;
		public const string VIP_PRIVILEG = "可享受VIP{0}特权:" ;

		public const string VIP_POWER = "VIP{0}至尊大礼包";

		public const string RECHARGE_FAILD_TEN = "获取充值结果失败，请联系客服!";
		public const string OLD_GIFT = "赠送{0}灵石";
		public const string FIRST_GIFT = "首充";

		/// <summary>
		/// The {0} is the currency granted on purchase. MONTHCARD_AWARD gives the daily amount over
		/// a fixed literal 30 days.
		/// </summary>
		public const string MONTHCARD_TITLE = "月卡（购买立得{0}灵石）";
		public const string MONTHCARD_AWARD = "30天内每天得{0}灵石";
    }

    public class Pattem
    {
        //阵法相关
        public const string NOT_ACTIVE = "该阵法尚未激活";
        public const string CONSUME = "消耗";
        public const string NOT_ENOUGH_PROPS = "阵法残卷不足，无法激活！";
        public const string NOT_ENOUGH_PROPS_TOUPGRADE = "阵法残卷不足，无法升级！";
        public const string NOT_EXIT_FORM = "升级阵型不存在";
        public const string FORM_UPGRADE_2_MAX = "阵法已经升级到最大等级！";
        public const string FORM_UPGRADE_ERROR = "阵法升级参数错误！";
    }

    public class ActivityStr
    {
        //副本介绍
        public const string SHENSHI = "神识  +{0}";
        public const string MONEY = "银两  +{0}";
        public const string OUT_PUT = "产出:{0}";
        /// <summary>
        /// OPEN_TIME takes a start and an end and joins them with an ASCII hyphen and no spaces.
        /// </summary>
        public const string OPEN_TIME = "{0}-{1}";
        public const string OPEN_TIME_LABEL = "开启时间:";
        public const string OPEN_ALL_DAY = "全天开启";
        public const string HARD_LEVEL = "难度";

		public const string NOT_ENOUGH_LEVEL = "{0}级可参与此活动，先去提升等级吧！";
		public const string NUMBER_IS_ZERO = "今日次数已经用完！明天再来吧！";
		public const string NUMBER_WAIT_OPEN = "次数已经用完！下次再来吧！" ;
		public const string ENTER_TIME_OVERDUE = "时间还没到，过会儿再来吧！";
		public const string ACTIVITY_BUY_END_TIMES = " VIP等级不够！";
		public const string ENTER_TIME_ZERO = "已经领取过了，下次再来吧！";
		public const string ACTIVITY_CHANGLE_TIME_BUY_TIPS = "今日挑战次数已用完！";
		public const string CONFRM_BTN_LABEL = "VIP特权" ;
		public const string ENTER_LEVEL = "{0}级开启";

		public const string ACTIVITY_NAME_MTZZ = "弥 天 沼 泽";
		public const string ACTIVITY_3_DESC = "\n丛林深处一片方圆万里的巨大沼泽地，云雾弥漫、湖泊连绵，更有各种天然形成的奇门阵法，凶险无比，但其中灵气充沛甚于外界百倍,孕育了大量珍稀的药材灵物，吸引了不少修真高人前往久驻。久而久之，恐怖的生命禁区，竟成了遍地惊喜的修真福地。";
		/// <summary>
		/// The + joins literals only, so the value stays a single constant. The three rules are
		/// separated by blank lines made from \n\n, and "\n \n" in the second break includes a
		/// space.
		/// </summary>
		public const string ACTIVITY_3_RULE_DESC = "1、探索中可能会遇到：\n钱袋→可以获得大量银两；\n上古神兽、狭路相逢→击败对手后随机获得天帝密卷，学习可掌握对应心法绝技。" +
												"\n\n2、每个玩家每日可探索5次，VIP可消耗灵石购买更多次数（VIP等级越高，可购买次数越多）。" +
												"\n \n3、每日探索，越往后遇到的上古神兽和修真者实力越强，所得奖励也越丰厚。";
		/// <summary>
		/// ACTIVITY_BUY_EXPLORE takes four items: cost, extra attempts, bought today, daily limit.
		/// For example, (20, 1, 2, 5) gives a line ending "（今日已购买2/5次）" inside a green span.
		/// </summary>
		public const string ACTIVITY_BUY_EXPLORE = "花费{0}灵石可购买额外{1}次机会。\n\n[00ff00]（今日已购买{2}/{3}次） [-]\n\n要继续吗？";

		public const string ACTIVITY_NEED_VIP = "[00ff00]VIP {0} [-]等级以上，可获得更多购买权限。";
		public const string ACTIVITY_BUY_TIMES_MAX = "今日购买次数已用完，明日再来吧。" ;
		/// <summary>
		/// The {0} and {1} are the bought count and the limit, in the same green span as the last
		/// line of ACTIVITY_BUY_EXPLORE.
		/// </summary>
		public const string ACTIVITY_NEED_VIP_UP = "购买次数已用完。\n提升VIP等级可获得更多购买权限。\n\n[00ff00]（今日已购买{0}/{1}次）[-]";
		public const string ACTIVITY_NOT_ENOUGH_BUYNUM = "今日探索次数已用完！";
		public const string ACTIVITY_TEAM_NAME = "[fbe524]{0}[-]的队伍";

		//小游戏文字
        public const string ACTIVITY_MINI_GAME_HUA_RONG_DAO = "青龙|朱雀|白虎|玄武|腾蛇";
        public const string ACTIVITY_MINI_GAME_FU_WEN = "瑶光|开阳|玉衡|天权|天玑|天璇|天枢";
		public const string ERROR_ACTIVITY = "献媚回神失败！" ;

    }

    public class BanStr
    {
        //禁制
        public const string DESTORY_TIPS1 = "强力摧毁禁制，将无法得到禁制奖励，确定要继续吗？";
        public const string DESTORY_TIPS2 = "被摧毁的禁制可在区域列表中恢复";
        public const string RECOVERY_BAN_FAIL = "恢复禁制失败！";
        public const string RECOVERY_BAN_SUCC = "恢复禁制成功！";
        /// <summary>
        /// Three comma-separated numerals for star counts. BAN_CONDITION takes a star count and a
        /// step limit: 3 and 12 give "3星：12步以内".
        /// </summary>
        public const string BAN_START_NUMBER = "一,二,三";
        public const string BAN_CONDITION = "{0}星：{1}步以内";
        public const string BAN_REPLAY = "挑战成功，太棒了！";
        public const string BAN_REPLAY_DESC = "在完成使命任务后完成挑战，可获得高额奖励哦！";
        public const string BAN_OPEN_SUCC = "解除禁制成功！恭喜神使！";
        public const string BAN_OPEN_SUCC_OVER = "哇哦！通关了，上仙好本领！";

        public const string BAN_OPEN_SUCC_DESC_OVER = "这是我们对表现卓越者的奖励，请上仙收好！\n记得下次再来呦！";
        public const string BAN_OPEN_SUCC_DESC = "这些是先辈们封印在禁制的宝物，只有凭实力打开禁制的人才能得到，请上仙收好！";
        public const string BAN_REOPEN_FAIL = "解开“上古禁制”本来就是极难的事，没关系，我们再来一次......";
        public const string BAN_OPEN_FAIL = "解开“上古禁制”本来就是极难的事，没关系，我们再来一次......或者，可以强行摧毁禁制......";
        /// <summary>
        /// The \n breaks are placed by hand, including one inside a word, so the wrapping is fixed
        /// by the text itself.
        /// </summary>
        public const string BAN_EXIT_MINI_GAME_TIPS = "您将退出本局挑战，退\n出后当前游戏进度丢失。\n确定要退出吗？";
        public const string BAN_MINI_GAME_CANCLE = "取消";
        public const string BAN_MINI_GAME_CONFIRM = "确定";

    }

    public class SettingStr
    {
		/// <summary>
		/// The five section headings from SETTING_TIME to SETTING_AWARD use full-width brackets,
		/// and none of them takes a placeholder.
		/// </summary>
		public const string SETTING_TIME = "【活动时间】" ;
		public const string SETTING_CONTENT = "【活动内容】" ;
		public const string SETTING_RANGE = "【活动范围】" ;
		public const string SETTING_RULE = "【活动规则】" ;
		public const string SETTING_AWARD = "【活动奖励】" ;
		public const string SETTING_SILVER = "银两：";
		public const string SETTING_STONE = "灵石：";
		public const string SETTING_BUG = "BUG提交成功，感谢您的支持！" ;
		public const string SETTING_BUGFAIL = "提交失败" ;
		public const string CDKEY_ERROR = "兑换码错误";
		public const string CDKEY_SUCCESS = "兑换成功！礼包已放入背包，快去看看吧~";
		public const string CDKEY_USED = "兑换码已使用";
		public const string CDKEY_CONVERTED_SMAE= "已兑换过该类型的礼包";
    }

    public class MessageItem
    {
        //消息
        public const string TIME_LEFT3 = "剩余三天删除";
        public const string TIME_LEFT2 = "剩余二天删除";
        public const string TIME_LEFT1 = "剩余一天删除";
    }

    public class MidasTouchStr
    {
		public const string GET_SILVER = "获得{0}" ;
		/// <summary>
		/// The {0} is the multiplier: 2 gives "暴击2倍".
		/// </summary>
		public const string GET_STRIKE = "暴击{0}倍" ;
		public const string STONE_NOT_ENOUGH = "灵石不足！" ;
		public const string COUNT_NOT_ENOUGH = "次数不足！";
    }

    public class TaskStr
    {
        //任务
        public const string GET_SCORE = "获得：{0}积分";
        public const string GET_STONE = "{0}灵石";
        public const string GET_PROGRESS = "进度：{0}";
        /// <summary>
        /// The {0} and {1} are used and available counts inside full-width parentheses: 2 and 5
        /// give "（今日可用2/5）".
        /// </summary>
        public const string MIDAS_REMAIN = "（今日可用{0}/{1}）";
        public const string HOW_SCORE_CAN_GET = "达到{0}积分可领取";
        public const string GIFT_BUTTON_TIPS_GET_AWARD = "领 取";
        public const string GIFT_BUTTON_TIPS_CONFORM = "确 定";
        public const string EVERYDAY_AWARD_TITLE = "日常任务奖励";
    }

    public class FusionStr
    {
        //融合升星相关
        public const string FUSION_TURN_INTO = "[{0}]";
        /// <summary>
        /// The {0} must be a hex color, because it opens a tag that covers "{1}/{2}". For example,
        /// ("ff0000", 3, 10) gives "需要魂魄：[ff0000]3/10[-]". FUSION_NEED_SUTRA has the same shape.
        /// </summary>
        public const string FUSION_NEED = "需要魂魄：[{0}]{1}/{2}[-]";
        public const string FUSION_NEED_SUTRA = "需要碎片：[{0}]{1}/{2}[-]";
        public const string FUSION_DUPLICATE = "获得途径：{0}";
        public const string FUSION_COUNT = "数量：{0}";

        public const string FUSION_FRAGMENT = "{0}碎片";
        public const string FUSION_SOUL = "{0}魂魄";

        /// <summary>
        /// Two '|'-separated source names, each ending with a full-width colon. STR2 below has
        /// three entries, and STR3 has four with no colons.
        /// </summary>
        public const string FUSION_SUB_MODEL_STR = "精英副本：|副本：";
        public const string FUSION_SUB_MODEL_STR2 = "万兽林：|蓬莱仙会：|天帝宝库";

        public const string FUSION_SUB_MODEL_STR3 = "坊市|宗门黑市|宗门典藏|山河榜兑换";
        /// <summary>
        /// The leading space lets the colored note follow a source name directly.
        /// </summary>
        public const string FUSION_SUB_MODEL_STR4 = " [FF6366](未开放)[-]";
    }

    public class ReadyFightStr
    {
        public const string NOT_ENOUGH = "神识微弱，无法进入副本！";
        public const string ENTER_NUM_MAX = "今日挑战次数已用完！";
        public const string IS_FULL = "是否回满？";
        public const string IS_RECHARGE = "灵石不足，是否去充值？";
        public const string RESET_STONE_NOT_ENOUGH = "灵石不足！";
        public const string RESET_COUNT = "重置次数";
        public const string RESET_NORMAL = "开始战斗";
        public const string COST_STONE = "是否花费[48fe00]{0}灵石[-]重置副本进入次数？";
        public const string RESET_TIMES = "(今天已刷新[48fe00]{0}[-]次)";
        /// <summary>
        /// RESET_ELITE_TIMES takes a color, the current count, and the limit. For example,
        /// ("ff0000", 0, 3) gives "挑战次数：[ff0000]0[-]/3".
        /// </summary>
        public const string RESET_ELITE_TIMES = "挑战次数：[{0}]{1}[-]/{2}";
        public const string FIGHT_CONSUME = "消耗：{0}";
        public const string START_AWARD_TITLE = "星级奖励";
        public const string START_AWARD_DESC = "达到{0}星可领取";
    }

    public class LoginStr
    {
		public const string LOGIN_RLOGIN = "豆丫登录";
		public const string LOGIN_RESGISTER = "注册账号" ;
		public const string LOGIN_TITLE = "注册账号";
		public const string LOGIN_PARM_ERROR = "参数错误";
		/// <summary>
		/// The range in the text uses a full-width dash. The password messages below use an ASCII
		/// hyphen, and INPUT_TIPS and NEED_INPUT use a tilde.
		/// </summary>
		public const string LOGIN_NAME_ERROR = "请输入3－16个字符的用户名" ;
		public const string LOGIN_NAME_NOTHING = "请输入用户名";
		public const string LOGIN_PASSWORD_NOTHING = "请输入密码";
		public const string LOGIN_PASSWORD2_NOTHING = "请输入确认密码";
		public const string LOGIN_PASS_OUT = "请输入6-20位密码";
		public const string LOGIN_PASS2_OUT = "请输入6-20位确认密码";
		public const string LOGIN_PASS_ERROR = "两次输入密码不一致";
		public const string REGISTER_USER_HAD = "用户名已存在";
		public const string REGISTER_SUCCESS = "注册成功";
		public const string IS_KEYWORDS = "含有敏感词汇，请重新输入";
		public const string INPUT_TIPS = "2~6个字符的汉字、字母数字及常见字符。";
		public const string NEED_INPUT = "用户名为2~6个字符" ;

		public const string ERROR_LOGIN = "登录失败";
		public const string NETWORK_BREAK = "无法连接到网络，请查看网络设置！" ;
		public const string LOGIN_FAILD = "登录失败，请稍后重试";
		public const string CHANGE_NAME_SUCCED = "修改成功";
		public const string LOGIN_PASSWORD_ERROR = "用户名或密码错误";
		public const string LOGIN_NO_USER = "用户不存在";
		public const string LOGIN_USER_ERROR = "用户帐号异常";
		public const string LOGIN_SERVECE_ERROR = "服务器登录异常需要重新登录";
		public const string LOGIN_STATUS_ERROR = "帐号异常,请重新登录";
		public const string LOGIN_ON_KICK = "您的账号已在其他地方登陆";
		public const string CHANGE_NAME_REPEATED = "昵称重复，请重新输入";
		public const string CHANGE_NAME_NONE = "昵称未修改";
		public const string CHANGE_LENG_NOT_MATCH = "长度不符合要求，请重新输入";

		/// <summary>
		/// This is a fixed status label, separate from the SERVER_LIST_STATUS array below.
		/// </summary>
		public const string SERVER_LIST_DEFAULT_STATUS = "[00FF00]内测[-]";
		/// <summary>
		/// This is a static field with no readonly, and its six entries are read by index. Indices
		/// 0 and 4 hold identical text. An index outside 0 to 5 throws IndexOutOfRangeException.
		/// </summary>
		public static string[] SERVER_LIST_STATUS = { "[989898]未开启[-]", "[00ff4e]开启[-]", "[00ff4e]推荐[-]", "[f83b1d](火爆)[-]" ,"[989898]未开启[-]","[989898]维护中[-]"};
		public const string SERVER_UNDER_MAINTENANCE = "服务器正在维护····";
		public const string SERVER_OVER_LOAD = "服务器人数已满，请选择其他服务器";
        /// <summary>
        /// SERVER_NOT_OPEN takes the month, day and hour as three separate items, and \n puts the
        /// expected time on its own line.
        /// </summary>
        public const string SERVER_NOT_OPEN = "服务器维护中...\n预计开服时间：{0}月{1}日{2}点";
    }

    public class HomeStr
    {
		public const string FUNCTION_NOT_OPEN = "功能暂未开放，敬请期待！" ;
		public const string SHEN_SHI = "神识+{0}" ;
    }

    public class RankListStr
    {
		public const string CHALLENGE_DESC = "每天21：00发放奖励，排名越靠前，奖励越丰厚。" ;
		/// <summary>
		/// The {0} is a color for the count in {1}. For example, ("00ff00", 5) gives "X
		/// [00ff00]5[-]". REPUTATION_NUM is the same without the "X " prefix.
		/// </summary>
		public const string EXCHANGE_NUM = "X [{0}]{1}[-]";
		public const string REPUTATION_NUM = "[{0}]{1}[-]";
		public const string EXCHANGE_CONSUM = "是否花费[48fe00]{0}灵石[-]刷新一批物品";
		public const string EXCHANGE_REFRESH = "刷新";
		public const string EXCHANGE_CANCEL = "取消";
		public const string RESET = "重置";
		public const string NOT_ENOUGH = "兑换所需声望不够！" ;

		public const string RESET_CHALLENGE_NUM = "是否花费{0}灵石重置挑战次数" ;
		public const string REFRESH_NOW_12 = "12:00";
		public const string REFRESH_NOW_18 = "18:00" ;
		public const string REFRESH_NEXT_12 = "12:00" ;

		public const string EXCHANGE_PROP_ERROR = "兑换物品失败！";
		public const string EXCHANGE_PROP_SUCCES = "兑换成功！";
		public const string PVP_RESET_TIME_OVER = "当日重置次数已用完！" ;
		public const string PVP_ORDER_CHANGE = "名次已变动，请刷新再来!" ;
		public const string EXCHANGEED = "次物品已经兑换过了！";
		public const string VIP_LEVEL_NOT_ENOUGH = "VIP等级不够，不能重置，请提升vip等级后再来！" ;

		//战报
		public const string FIGHT_REPORT_PASSIVITY = "{0}挑战了你";
		public const string FIGHT_REPORT_ACTIVITY = "你挑战了{0}";
		public const string FIGHT_REPORT_DAY = "一天以前";
		/// <summary>
		/// FIGHT_REPORT_HOUR and FIGHT_REPORT_MINUTE each take one count. FIGHT_REPORT_DAY has no
		/// placeholder.
		/// </summary>
		public const string FIGHT_REPORT_HOUR = "{0}小时前";
		public const string FIGHT_REPORT_MINUTE = "{0}分钟前";
    }

    public class SplendidActivityStr
    {
        //精彩活动相关 
		public const string SPLENDID_MUST_GET = "购买后马上领取";
		public const string SPLENDID_ACCUMULATE = "今日可领取" ;
		public const string SPLENDID_LEVEL = "达到{0}级可领取";
		/// <summary>
		/// The total of 30 days is literal, and \n puts the count on a second line: 12 gives
		/// "剩余天数\n12/30".
		/// </summary>
		public const string SPLENDID_REMAIN_DAY = "剩余天数\n{0}/30";
		public const string SPLENDID_TREASUREVASE_GET = "领取成功，灵石+{0}";
		public const string SPLENDID_MONTHC_RECHARGE = "购买月卡" ;
		public const string SPLENDID_YAOCHAN_RECHARGE = "购买聚宝盆——腰缠万贯" ;
		public const string SPLENDID_JINYU_RECHARGE = "购买聚宝盆——金玉满堂" ;
		public const string SPLENDID_FUKE_RECHARGE = "购买聚宝盆——富可敌国" ;
		public const string SPLENDID_BOARD_TODAY = "今天：{0}";
		/// <summary>
		/// SPLENDID_TIME_PHASE takes a start and an end, joined by "至" with a space on each side.
		/// </summary>
		public const string SPLENDID_TIME_PHASE = "{0} 至 {1}";
		public const string SPLENDID_CHARGEBENEFIT_ITEM_TITLE = "累计充值满{0}元" ;
		public const string SPLENDID_CONSUMEBENEFIT_ITEM_TITLE = "累计消费满{0}灵石";
		public const string SPLENDID_OPENSERVER_ITEM_TITLE = "登录第{0}天";
		public const string SPLENDID_LEVEL_ITEM_TITLE = "{0}级奖励";
		public const string SPLENDID_CHARGEBENEFIT_TOTAL = "活动期间已累计充值{0}元" ;
		public const string SPLENDID_CONSUMEBENEFIT_TOTAL = "活动期间已累计消费{0}灵石";

		public const string SPLENDID_LUCKWHEEL_TITLE = "活动时间：{0}";
		public const string SPLENDID_FIRSTCHARGE_AWARD_TITLE = "首冲大礼包";
		public const string SPLENDID_LUCKWHEEL_AWARD_TITLE = "幸运转盘";
		public const string SPLENDID_LUCKWHEEL_STONE_CONSUME = "花费{0}灵石";
		public const string SPLENDID_LUCKWHEEL_CURRENT_STONE = "当前灵石:{0}";
		public const string SPLENDID_LUCKWHEEL_FREE_CHANCE = "还有{0}次免费机会";
		public const string SPLENDID_LUCKWHEEL_LACK_STONE = "灵石不足!";

		public const string SPLENDID_NOT_IN_TIME = "不在活动时间内" ;
		/// <summary>
		/// These values from SPLENDID_FRISTCHARGE_BTN to SPLENDID_LUCKWHEEL_BTN are ASCII
		/// identifiers rather than Chinese messages, and none takes a placeholder.
		/// </summary>
		public const string SPLENDID_FRISTCHARGE_BTN = "UI_Jingcaihuodong01_Bth" ;
		public const string SPLENDID_OPENSERVER_BTN = "UI_Jingcaihuodong02_Bth";
		public const string SPLENDID_LEVEL_BTN = "UI_Jingcaihuodong03_Bth" ;
		public const string SPLENDID_MONTHCARD_BTN = "UI_Jingcaihuodong04_Bth" ;
		public const string SPLENDID_TREASUREVASE_BTN = "UI_Jingcaihuodong05_Bth" ;
		public const string SPLENDID_BOARD_BTN = "UI_Jingcaihuodong12_Bth";
		public const string SPLENDID_CHARGEBENEFIT_BTN = "UI_Jingcaihuodong13_Bth" ;
		public const string SPLENDID_CONSUMEBENEFIT_BTN = "UI_Jingcaihuodong14_Bth" ;
		public const string SPLENDID_LUCKWHEEL_BTN = "UI_Jingcaihuodong15_Bth";

		/// <summary>
		/// The {0} is a spin count: 10 gives "转10次".
		/// </summary>
		public const string SPLENDID_LUCKWHELL_MULTI_BTN = "转{0}次";
    }

    public class RechargeStr
    {
        //充值相关
        public const string PRODUCT_NAME = "购买{0}灵石";
        public const string RECHARGE_FAILD = "充值失败";
        public const string RECHARGE_SUCCESS = "充值成功";
        public const string RECHARGE_LOST = "订单不存在";
		public const string RECHARGE_SOULFORCE = "使用{0}可增加魂力" ;
		public const string SOULFORCE = "魂力+{0}" ;
		public const string RECHARGE_LEFTTIME = "使用{0}可增加保护时间";
		/// <summary>
		/// RECHARGE_LEFTTIME and LEFTTIME each take one item, substituted as text, so the caller
		/// decides how a duration is written.
		/// </summary>
		public const string LEFTTIME = "剩余时间+{0}";
    }

    public class PVPStr
    {
        public const string TIME_NOT_ENOUGH = "次数不够";
    }

    public class OtherPlatFormStr {
        //分享
        public const string SHARE_CARD = "人品爆表，抽到一张神卡";
	    public const string SHARE_GAME = "幸福感瞬间满溢，激动的心情无以言表的说，大家快来围观！";
	    public const string SHARE_SUCCESS = "分享成功";
		public const string SHARE_FAILED = "分享失败" ;
    }

    public class SynthesizeStr {
      //合成
		public const string NO_OBJECT = "请选择要合成的物品";
		public const string NOT_ENOUGH = "所需物品数量不足" ;
		/// <summary>
		/// TOTAL_CONSUME has the same "{0}/{1}" shape as FriendsStr.GIFT_NUM, but it is a separate
		/// constant.
		/// </summary>
		public const string TOTAL_CONSUME = "{0}/{1}";
		public const string LABEL_TIP = "请输入合成[ff9c00]{0}[-]的数量";
		public const string LABLE_ALTER_TIP = "[00ff4e]三品丹药无法合成四品丹药哦~[-]";
		public const string SYNTHESIZE_SUCCESS = "合成成功";
    }

    public class TowerStr
    {
        //神仙道
        public const string TOWER_FLOOR_LABEL = "第{0}层";
        public const string TOWER_AWARD_ITEM_TITLE = "神仙道第{0}层";
        public const string TOWER_HIGHEST_FLOOR = "{0}层";
        public const string TOWER_RANK_FACTION = "[{0}]";

        public const string TOWER_ACHIEVE_TIPS = "是否花费[48fe00]{0}灵石[-]立即完成扫荡";
        /// <summary>
        /// The {0} is a slot count substituted into the middle of the sentence: 5 gives
        /// "背包各分类空间不足5，无法领取奖励".
        /// </summary>
        public const string TOWER_PACKAGE_FULL = "背包各分类空间不足{0}，无法领取奖励";

        public const string TOWER_SWEEP_FINISH = "扫荡完成";
        public const string TOWER_SWEEP_AWARD_TITLE = "神仙道扫荡奖励";
        public const string TOWER_SWEEP_AWARD_DESC = "您本次扫荡到{0}层";
        public const string TOWER_SWEEP_TIP = "请选择扫荡到的层数";
        /// <summary>
        /// TOWER_SWEEP_MAX_TIP takes a floor number, as do TOWER_FLOOR_LABEL and
        /// TOWER_SWEEP_AWARD_DESC. MIN_TIP and NO_FLOOR have no placeholder.
        /// </summary>
        public const string TOWER_SWEEP_MAX_TIP = "最多可扫荡到第{0}层";
        public const string TOWER_SWEEP_MIN_TIP = "扫荡目标层不可低于当前层";
        public const string TOWER_SWEEP_NO_FLOOR = "未通关层不可扫荡";
        public const string TOWER_SWEEP_NO_AWARD = "您本次扫荡未完成任何关卡";

        public const string TOWER_RESET_NO_TIMES = "您的重置次数已用完，请明天再来";
        public const string TOWER_RESET_NOT_NEED = "无需重置";
        public const string TOWER_RESET_TIP = "重置后您将回到第一关重新挑战\n确定重置？";

        public const string TOWER_IS_SWEEP = "扫荡中，无法进行此操作";
        public const string TOWER_HAS_AWARD = "您还有未领取的奖励，无法进行此操作";
    }

    public class SkillStr
    {
        public const string SKILL_INACTIVE = "未激活";

        public const string SKILL_ACTIVE_TITLE = "灵技激活";
        public const string SKILL_UPGRADE_TITLE = "灵技升级";

        public const string SKILL_ACTIVE = "激活技能";
        public const string SKILL_UPGRADE = "升级技能";

        public const string SKILL_ACTIVE_SUCCESS = "灵技激活成功";
        public const string SKILL_ACTIVE_FAIL = "灵技激活失败";
        public const string SKILL_ACTIVE_ALREADY = "该灵技已激活";
        public const string SKILL_ACTIVE_CARD_NOT_ENOUGH = "灵技激活失败，图鉴卡牌未激活";
        public const string SKILL_ACTIVE_PROP_NOT_ENOUGH = "灵技激活失败，道具不足";

        public const string SKILL_UPGRADE_SUCCESS = "灵技升级成功";
        public const string SKILL_UPGRADE_FAIL = "灵技升级失败";
        public const string SKILL_UPGRADE_MAXLEVEL = "该灵技已满级";
        public const string SKILL_UPGRADE_NO_PROP = "请先选择被吞噬的道具";

        public const string SKILL_EQUIT_SUCCESS = "灵技更换成功";
        public const string SKILL_EQUIT_FAIL = "灵技更换失败";

		/// <summary>
		/// The four requirement lines SKILL_NEED_CARD_NOTACTIVE to SKILL_NEED_PROP_ACTIVE use red
		/// [f83b1d] when a condition is not met and green [00ff4e] when it is. Each ends with \n,
		/// so joining several results puts one per line.
		/// </summary>
		public const string SKILL_NEED_CARD_NOTACTIVE = "[f83b1d]图鉴{0}【{1}】（未激活）[-]\n";
		public const string SKILL_NEED_CARD_ACTIVE = "[00ff4e]图鉴{0}【{1}】（已激活）[-]\n";
		/// <summary>
		/// Both prop lines take a name, the amount held, and the amount needed. For example, ("丹",
		/// 1, 3) gives "[f83b1d]消耗道具:丹（1/3）[-]\n".
		/// </summary>
		public const string SKILL_NEED_PROP_NOTACTIVE = "[f83b1d]消耗道具:{0}（{1}/{2}）[-]\n";
        public const string SKILL_NEED_PROP_ACTIVE = "[00ff4e]消耗道具:{0}（{1}/{2}）[-]\n";

        /// <summary>
        /// Six '|'-separated quality names, in the same order as
        /// CardEvolveStr.EVOLUTION_MAX_QUALITY.
        /// </summary>
        public const string SKILL_NEED_CARD_QUALITY = "白|绿|蓝|紫|金|橙";
        public const string SKILL_SELECT_MAX_TIP = "最多可选择{0}个技能上阵";

        public const string SKILL_INVALID_DES = "缺";
        /// <summary>
        /// Five '|'-separated entries. Index 0 means none, and indices 1 to 4 match
        /// CardProfessionName.PROFESSION_1 to PROFESSION_4.
        /// </summary>
        public const string SKILL_ATTRIBUTE = "无|水|火|风|雷";
        /// <summary>
        /// This is the multiplication sign U+00D7, not the letter x used in
        /// RankListStr.EXCHANGE_NUM.
        /// </summary>
        public const string SKILL_MULTIPLY = "×";

        public const string SKILL_PIECES_NUM = "数量:{0}/{1}";

        public const string SKILL_PROTECT_TIME = "碎片保护时间:";
        /// <summary>
        /// SKILL_SOUL_FORCE takes the current and the maximum value, as SKILL_PIECES_NUM does: 30
        /// and 100 give "魂力:30/100".
        /// </summary>
        public const string SKILL_SOUL_FORCE = "魂力:{0}/{1}";

        public const string PIECE_IS_NOT_ENOUGH = "碎片数量不够，不能合成！";
        public const string PIECE_IS_ENOUGH = "请先合成才能进行抢夺该碎片";
        public const string NOT_ENOUGH_SOULFORCE = "没有足够的魂力";
        public const string COMPOSE_SUCCESS = "合成技能成功";

        public const string IN_PROTECT_TIME = "您正在保护时间内，夺宝将导致保护时间消失。是否继续?";

        /// <summary>
        /// The + joins literals only, so the value stays one constant. The source lines after each
        /// \n start with four spaces, which indent them in the displayed text.
        /// SKILL_PROP_ACTIVE_TIPS and SKILL_NO_PROP_TIPS follow the same layout.
        /// </summary>
        public const string SKILL_CARD_ACTIVE_TIPS = "获得对应品质的卡牌可激活对应条件\n\n如何获得卡牌:\n" +
		                                             "    【坊市】抽取\n    【历练】天地宝库挑战怪物\n    【坊市】购买道具紫色储物戒";
        public const string SKILL_PROP_ACTIVE_TIPS = "如何获得道具:\n\n    【合成】通过对应的碎片合成\n" +
		                                             "    【夺宝】几率获得碎片\n    【山河榜】挑战成功几率获得碎片";
        public const string SKILL_NO_PROP_TIPS = "您当前没有可以吞噬的道具\n如何获得道具:\n" +
		                                         "    【融合】通过对应的碎片融合\n    【夺宝】几率获得碎片\n    【山河榜】挑战成功几率获得碎片";

		public const string SKILL_NEXT_LEVEL_EFFECT = "[00ff4e]升级效果:[-]";
		public const string SKILL_ATTRIBUTE_TITLE = "[00ff4e]卡牌属性:[-]";
    }
}
