/*
 * Turns a resource type and a numeric id into a resource path, then loads that asset, falling back
 * to id 100 when the requested id loads nothing. LoadRes picks a path prefix for each type and
 * passes through GetRes to the string LoadRes. The string LoadRes first asks LocalResourceManager
 * for an asset bundle by file name, and uses Resources only when no bundle is found. LoadSpriteRes
 * maps a smaller set of types and loads sprites through Resources only. GetQualityColor and
 * LoadSprite stand on their own.
 */
using System;
using UnityEngine;

/// <summary>
/// 处理本地资源改动
/// </summary>
public class ResManager
{
    /// <summary>
    /// This id is appended to the same prefix when the requested id loads nothing, in both GetRes
    /// and GetSpriteRes.
    /// </summary>
    private static int defaultResTag =100;

    /// <summary>
    /// 资源类型
    /// </summary>
    /// <param name="resType"></param>
    /// <param name="resTag"></param>
    /// <returns></returns>
    public static UnityEngine.Object LoadRes(TagConst.ResTypeTag resType, int resTag)
    {
        // Unknown types log a message and leave basePath null, so GetRes returns null without
        // trying any load.
        string basePath = null;
        switch (resType)
        {
		case TagConst.ResTypeTag.BATTLE_BG://根据地图Id动态获取对应战场的背景图
			basePath = "Prefab/Battle/BG/BBG_";
			break;
            case TagConst.ResTypeTag.CARD_BIG_IMG://动态获取卡牌大图图片
                basePath = "Art/Cards/CardShow/CD_B_";
                break;
			// The id goes after the trailing a, so id 5 loads CD_B_a5, not CD_B_5. CARD_BIG_IMG
			// and CARD_SHOW share the plain CD_B_ prefix.
			case TagConst.ResTypeTag.CARD_BIG_BG://动态获取卡牌大图纯背景图片
				basePath = "Art/Cards/CardShow/CD_B_a";
				break;
            case TagConst.ResTypeTag.CARD_Middle_IMG://动态获取卡牌中图图片
                basePath = "Art/Cards/MiddleCards/CD_M_";
                break;
            case TagConst.ResTypeTag.CARD_SMALL_IMG://动态获取卡牌小图图片
                basePath = "Art/Cards/SmallCards/CD_S_";
                break;
            case TagConst.ResTypeTag.CARD_PROFESSION://动态获取卡牌职业背景图片
                basePath = "Art/Cards/Profession/UI_Job_";
                break;
            case TagConst.ResTypeTag.BATTLE_FORMACTION://动态获取战斗阵型特效资源
                basePath = "Prefab/Battle/Formation/FA_";
                break;
            case TagConst.ResTypeTag.BATTLE_AE://动态获取战斗AE特效资源
                basePath = "Prefab/Battle/AE/AE_";
                break;
            case TagConst.ResTypeTag.SUTRA_ICON://动态获取经书图标
                basePath = "Art/Sutras/";
                break;
            case TagConst.ResTypeTag.ITEM_QUALITY://动态获取物品品质，卡牌品质，徽标品质,小图上边框图片
                basePath = "Art/Cards/SmallCardsBorder/UI_S_";
                break;
            case TagConst.ResTypeTag.CARD_ICON_PROFESSION_BOARD://动态获取卡牌小图中的，职业图标背景图
                basePath = "Art/Cards/CardsProfessionCircle/UI_C_";
                break;
            case TagConst.ResTypeTag.AREA_IMG://动态获取地区图片
                basePath = "Art/Duplicate/WorldBG/World_";
                break;
            case TagConst.ResTypeTag.CARD_BIG_BOARD://动态获取大图边框图片
                basePath = "Art/Cards/BigCardsBorder/UI_B_";
                break;
            case TagConst.ResTypeTag.CARD_FIGHT_BOARD://动态获取战斗界面大图边框图片
                basePath = "Art/Cards/BigCardsBorder/FightBorder/UI_B_";
                break;

            case TagConst.ResTypeTag.CARD_MIDDLE_BOARD://动态获取中图边框图片
                basePath = "Art/Cards/MiddleCardsBorder/UI_M_";
                break;
            case TagConst.ResTypeTag.CARD_SHOW://动态获取卡牌展示的大图
                basePath = "Art/Cards/CardShow/CD_B_";
                break;
			case TagConst.ResTypeTag.ACTIVITY_IMG://动态获取活动图片
				basePath = "Art/Activity/Huodong_";
				break;
            case TagConst.ResTypeTag.SKILL_NAME_IMG://动态获取技能名称图片
                basePath = "Art/Battle/Skillname/AE_";
                break;
            case TagConst.ResTypeTag.PROPS://动态获取道具显示的大图
                basePath = "Art/Props/";
                break;
            default:
                GLogger.Log("资源类型不正确，注意检查!");
                break;

        }

        // For example, BATTLE_AE with id 37 tries Prefab/Battle/AE/AE_37 first, then AE_100 in the
        // same folder.
        return GetRes(resTag, basePath);
    }

    /// <summary>
    /// 资源类型
    /// </summary>
    /// <param name="resType"></param>
    /// <param name="resTag"></param>
    /// <returns></returns>
    public static Sprite LoadSpriteRes(TagConst.ResTypeTag resType, int resTag)
    {
        // ACTIVITY_IMG and PROPS have no case here, so they fall to default and yield null. A type
        // added to LoadRes needs its own case here as well to load as a sprite.
        string basePath = null;
        switch (resType)
        {
            case TagConst.ResTypeTag.BATTLE_BG:
                basePath = "Prefab/Battle/BG/BBG_";
                break;
            case TagConst.ResTypeTag.CARD_BIG_IMG:
                basePath = "Art/Cards/CardShow/CD_B_";
                break;
            case TagConst.ResTypeTag.CARD_Middle_IMG:
                basePath = "Art/Cards/MiddleCards/CD_M_";
                break;
            case TagConst.ResTypeTag.CARD_SMALL_IMG:
                basePath = "Art/Cards/SmallCards/CD_S_";
                break;
            case TagConst.ResTypeTag.CARD_PROFESSION:
                basePath = "Art/Cards/Profession/UI_Job_";
                break;
            case TagConst.ResTypeTag.BATTLE_FORMACTION:
                
                // Prefab folders such as this one give a result here only if a Sprite is stored at
                // the built path.
                basePath = "Prefab/Battle/Formation/FA_";
                break;
            case TagConst.ResTypeTag.BATTLE_AE:
                
                basePath = "Prefab/Battle/AE/AE_";
                break;
            case TagConst.ResTypeTag.SUTRA_ICON:
                basePath = "Art/Sutras/";
                break;
            case TagConst.ResTypeTag.ITEM_QUALITY:
                basePath = "Art/Cards/SmallCardsBorder/UI_S_";
                break;
            case TagConst.ResTypeTag.CARD_ICON_PROFESSION_BOARD:
                basePath = "Art/Cards/CardsProfessionCircle/UI_C_";
                break;
            case TagConst.ResTypeTag.AREA_IMG://动态获取地区图片
                basePath = "Art/Duplicate/WorldBG/World_";
                break;
            case TagConst.ResTypeTag.CARD_BIG_BOARD://动态获取大图边框图片
                basePath = "Art/Cards/BigCardsBorder/UI_B_";
                break;
            case TagConst.ResTypeTag.CARD_FIGHT_BOARD://动态获取战斗界面大图边框图片
                basePath = "Art/Cards/BigCardsBorder/FightBorder/UI_B_";
                break;
            case TagConst.ResTypeTag.CARD_MIDDLE_BOARD://动态获取中图边框图片
                basePath = "Art/Cards/MiddleCardsBorder/UI_M_";
                break;
            case TagConst.ResTypeTag.CARD_SHOW://动态获取卡牌展示的大图
                basePath = "Art/Cards/CardShow/CD_B_";
                break;
            case TagConst.ResTypeTag.SKILL_NAME_IMG://动态获取技能名称图片
                basePath = "Art/Battle/Skillname/AE_";
                break;
            default:
                GLogger.Log("资源类型不正确，注意检查!");
                break;

        }

        return GetSpriteRes(resTag, basePath);
    }
    /// <summary>
    /// 获取各品质对应颜色
    /// </summary>
    /// <param name="qualityTag"></param>
    /// <returns></returns>
    public static Color GetQualityColor(int qualityTag)
    {
        // A tag whose mapped value has no entry in ResourcesDictionary.qualityColor gets white.
        qualityTag = GameUtils.getQuality(qualityTag);//1:白  2:绿  3:蓝  4:紫 5:橙 6 红 7金
        Color qualityColor = Color.white;
        if (ResourcesDictionary.qualityColor.ContainsKey(qualityTag))
        {
            qualityColor = ResourcesDictionary.qualityColor[qualityTag];
        }
        return qualityColor;
    }

    /// <summary>
    /// Null, empty or whitespace paths return null. The bundle key is the file name after the last
    /// slash. A path with no slash uses the whole string, since LastIndexOf returns -1 and index
    /// becomes 0.
    /// </summary>
    public static UnityEngine.Object LoadRes(string resPath)
    {
        if (resPath == null || string.Empty.Equals(resPath.Trim()))
        {
            return null;
        }
        int index = resPath.LastIndexOf("/")+1;
        string resName = resPath.Substring(index, resPath.Length - index);

        // Folders play no part in the bundle lookup, so two folders holding the same file name
        // resolve to the same bundle asset.
        AssetBundle assetbundle = LocalResourceManager.GetInstance().HasInNewPrefab(resName);

        if(assetbundle != null)
        {
            // The bundle asset is requested as a GameObject. The full path goes to an untyped
            // Resources.Load only when no bundle is returned.
            return assetbundle.Load(resName, typeof(GameObject));
        }

        return Resources.Load(resPath);
    }

    /// <summary>
    /// 通过具体的类型资源的基础路径，和id读取具体的资源
    /// </summary>
    /// <param name="resTag"></param>
    /// <param name="basePath"></param>
    /// <returns></returns>
    private static UnityEngine.Object GetRes(int resTag, string basePath)
    {
        // A negative id or a blank prefix returns null at once, with no fallback to the default
        // id.
        if (resTag < 0 || basePath == null || basePath.Trim().Equals(string.Empty))
        {
            return null;
        }
        UnityEngine.Object res = LoadRes(basePath + resTag);
        if (res == null)
        {
            // The fallback also goes through LoadRes, so it checks the bundle first as well. The
            // result is null if both ids load nothing.
            res = LoadRes(basePath + defaultResTag);
        }
        return res;
    }
    /// <summary>
    /// 通过具体的类型资源的基础路径，和id读取具体的贴图，主要用于贴图
    /// </summary>
    /// <param name="resTag"></param>
    /// <param name="basePath"></param>
    /// <returns></returns>
    private static Sprite GetSpriteRes(int resTag, string basePath)
    {
        if (resTag < 0 || basePath == null || basePath.Trim().Equals(string.Empty))
        {
            return null;
        }
        // Sprites skip the asset bundle lookup and come from Resources only.
        Sprite res = Resources.Load<Sprite>(basePath + resTag);
        if (res == null)
        {
            res = Resources.Load<Sprite>(basePath + defaultResTag);
        }

        return res;
    }

    /// <summary>
    /// Loads a sprite at an exact path, with no id appended and no default-id fallback. Null or
    /// blank paths return null.
    /// </summary>
    public static Sprite LoadSprite(string basePath) 
    {
        if (basePath == null || basePath.Trim().Equals(string.Empty))
        {
            return null;
        }
        Sprite res = Resources.Load<Sprite>(basePath);
        if (res == null)
        {
            res = Resources.Load<Sprite>(basePath);
        }

        return res;
    }

}
