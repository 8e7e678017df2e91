/// <summary>
/// Resource kinds that ResManager.LoadRes/LoadSpriteRes turn into a base path plus an id.
/// </summary>
public class TagConst
{
    public enum ResTypeTag
    {
        /// <summary>
        /// Values are implicit, counting from 0. Inserting a member renumbers every later one,
        /// which matters wherever a value is stored or compared as a number.
        /// </summary>
        BATTLE_BG,                  //战场背景
        CARD_BIG_IMG,               //卡牌大图
        CARD_BIG_BG,                //卡牌大图纯背景
        CARD_Middle_IMG,            //卡牌中图
        CARD_SMALL_IMG,             //卡牌小图
        CARD_PROFESSION,            //卡牌职业背景
        BATTLE_FORMACTION,          //战斗阵型特效
        BATTLE_AE,                  //战斗AE特效
        SUTRA_ICON,                 //经书图标
        ITEM_QUALITY,               //品质边框
        CARD_ICON_PROFESSION_BOARD, //小图职业图标背景
        AREA_IMG,                   //地区图片
        CARD_BIG_BOARD,             //大图边框
        CARD_FIGHT_BOARD,           //战斗界面大图边框
        CARD_MIDDLE_BOARD,          //中图边框
        CARD_SHOW,                  //卡牌展示大图
        ACTIVITY_IMG,               //活动图片
        SKILL_NAME_IMG,             //技能名称图片
        PROPS                       //道具大图
    }
}
