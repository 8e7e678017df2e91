using UnityEngine;

/// <summary>
/// Badge codes. A three-digit code is a child of the code formed by its first two digits: 110-112
/// sit under 11, 151-152 under 15, and 171-172 under 17.
/// </summary>
public class MsgType {
    public const int FRIEND_TYPE = 1; //好友
    public const int ACTIVITY_TYPE = 2; //活动
    public const int FIGHTREPORT_TYPE = 3;//战绩
    public const int FRIEND_RECEIVE_TYPE = 4; //接收好友感电
    public const int FUSION_TYPE = 5;//融合
    public const int BUB_VIP_GIFT_TYPE = 6; //V1礼包
    public const int GET_CARD_TYPE = 7; //免费抽卡
    public const int MARKET_TYPE = 8; //商店
    public const int SPLENDID_TYPE = 9; //精彩活动
    public const int BATTLEARRY_TYPE = 10; //阵法
    public const int PACKAGE_TYPE = 11; //背包
    /// <summary>
    /// The bag badge reads these three together with its own flag.
    /// </summary>
    public const int PACKAGE_TYPE_CARD = 110; //卡牌背包
    public const int PACKAGE_TYPE_SUTRA = 111; //经书背包
    public const int PACKAGE_TYPE_PROP = 112; //道具背包
    public const int STAR_GIFT_STATUS = 12;//vip
    public const int SIGN_TYPE = 13;//签到
    public const int TOWER_STATUS = 14;//镇妖塔
    public const int TASK_TYPE = 15;//任务
    public const int TASK_EVERYDAY = 151;//每日任务
    public const int TASK_ACHIEVEMENT = 152;//成就任务
    public const int MESSAGE_TYPE = 16;//消息
    public const int SPRITE_SKILL_TYPE = 17;//精灵技能
    public const int SPRITE_SKILL_ACTIVE_TPYE = 171;//精灵技能激活
    public const int SPRITE_SNATCH_TYPE = 172;
}
