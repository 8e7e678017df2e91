/*
 * Draws a small card icon: picture, quality frame, profession icon, level, name, fragment count
 * and battle tag, all taken from a PackageIcon on the same object. SetCard fills every part from a
 * Card. The overload taking a mark builds a minimal Card with cardId -1 for collection entries.
 * Other public methods show or hide single parts, grey the icon, play a scale-in tween, or report
 * the card and its count as a CardPile.
 */
using UnityEngine;

/// <summary>
/// 卡图标类
/// </summary>
public class CardIconView : MonoBehaviour
{
    #region Prop
    public delegate void ShowLightEndDel();

    /// <summary>
    /// These references are copied from PackageIcon in Awake, and again on every SetCard with a
    /// card.
    /// </summary>
    private UISprite border;

    private UISprite battleTag;

    private UISprite professionBoard;

    private UISprite professionIcon;

    private UILabel levelLabel;

    private UILabel countLabel;

    private UISprite cardImg;

    private GameObject lightImg;

    private UILabel cardName;

    private UITexture lightUITexture;

    private Card cardInfo;

    private Transform tf;
    private ShowLightEndDel showLightEndDel;

    public GameObject ani;

    private PackageIcon pi;

    #endregion
    /// <summary>
    /// Number of copies this icon represents. Awake resets it to 1, and a nonzero count passed to
    /// SetCard replaces it.
    /// </summary>
    private int pileCount = 1;
    /// <summary>
    /// 获取Prop
    /// </summary>
    private void Awake()
    {
        // SetCard also calls this directly, so each call re-reads the PackageIcon parts and resets
        // pileCount to 1.
        tf = this.transform;
        pi = GetComponent<PackageIcon>();
        border = pi.border;
        battleTag = pi.battleTag;
        professionBoard = pi.professionBoard;
        professionIcon = pi.professionIcon;
        levelLabel = pi.level;
        countLabel = pi.countLabel;
        cardImg = pi.cardImg;
        lightImg = pi.lightImg;
        cardName = pi.cardName;
        lightUITexture = pi.lightUITexture;
        pileCount = 1;
    }
    public void ShowSutraAnimation()
    {
        // Uses the quality of the last card set, so SetCard must have been called first.
        GetComponent<PackageIcon>().ShowSutraAnimation(cardInfo.quality);
    }
    /// <summary>
    /// 设置Card信息
    /// </summary>
    /// <param name="card">卡牌信息</param>
    public void SetCard(Card card)
    {
        SetCard(card, false, false, -1, 0);
    }

    /// <summary>
    /// A null card hides the icon. A vocation of -1 means the card's own profession is used. For
    /// example, SetCard(c, false, false, -1, 3) shows c's profession, sets pileCount to 3, and
    /// shows the count only if c.vocation is 5.
    /// </summary>
    public void SetCard(Card card, bool levelShow, bool battleTagShow, int vocation = -1, int num = 0)
    {
        cardInfo = card;
        if (card != null)
        {
            // Awake is run here because Unity does not call it on an object that has never been
            // active, and this method can be reached before that.
            Awake();
            if (!gameObject.activeSelf)
                gameObject.SetActive(true);
            SetCardIcon(card.ResourceId);
            SetCardQuality(card.quality);

            vocation = vocation == -1 ? card.vocation : vocation;
            SetCardProfession(vocation);


            SetCardLevel(card.level);
            UpdateCount(num);
            if (num!=0)
            {
                pileCount = num;
            }
          
            ShowLevel(levelShow);
            ShowBattleTag(battleTagShow);
            //名字
            SetCardName(card.name);
            // The name always ends up visible after SetCard; callers can hide it afterwards with
            // HiddenName(false) or ShowName(false).
            HiddenName(true);
            
        }
        else
            gameObject.SetActive(false);

    }

    private void SetCardName(string name)
    {
        cardName.text = name;
    }

    /// <summary>
    /// 设置名字隐藏
    /// </summary>
    /// <param name="value"></param>
    public void HiddenName(bool value)
    {
        cardName.gameObject.SetActive(value);
    }
    /// <summary>
    /// 设置图鉴Card信息
    /// </summary>
    /// <param name="mark">卡牌资源标记</param>
    /// <param name="quality">品质</param>
    public void SetCard(int mark, int quality, int profession)
    {
        // Only the id, picture and quality are set; the name and level keep the Card defaults, and
        // the battle tag stays hidden.
        Card tmpCard = new Card();
        tmpCard.cardId = -1;
        tmpCard.ResourceId = mark;
        tmpCard.quality = quality;
        SetCard(tmpCard, false, false, profession,0);
    }

    /// <summary>
    /// 设置卡牌图片
    /// </summary>
    /// <param name="mark"></param>
    public void SetCardIcon(int mark)
    {
        // The atlas is loaded on every call, and the sprite name is built from the mark, so mark
        // 12 gives CD_S_12.
        cardImg.atlas = Resources.Load<UIAtlas>("Art/IconAtlas/Cards/CardsIconAtlas");
        cardImg.spriteName = "CD_S_"+mark;
    }

    /// <summary>
    /// 更新卡牌碎片数量
    /// </summary>
    /// <param name="count">数量</param>
    public void UpdateCount(int count)
    {
        // The count shows only for cards with vocation 5 and a positive count; in every other case
        // it is hidden.
        if (cardInfo.vocation!=5)
        {
            countLabel.gameObject.SetActive(false);
            return;
        }
        if (count>0)
        {
            countLabel.gameObject.SetActive(true);
            countLabel.text = count.ToString();
        }
        else
        {
            countLabel.gameObject.SetActive(false);
        }
        
    }

    /// <summary>
    /// 设置卡牌品质
    /// </summary>
    /// <param name="quality">品质编号</param>
    private void SetCardQuality(int quality)
    {
        // Both sprite names come from the normalized quality, so a normalized 3 yields UI_C_3 and
        // UI_S_3.
        quality = GameUtils.getQuality(quality);
        string borderName = "UI_C_" + quality;
        string professionBoardName = "UI_S_" + quality;
        border.spriteName = professionBoardName;
        professionBoard.spriteName = borderName;
    }

    /// <summary>
    /// 设置卡牌职业图片
    /// </summary>
    /// <param name="profession">职业编号</param>
    private void SetCardProfession(int profession)
    {
        string professionName = "UI_Job_" + profession;

        professionIcon.spriteName = professionName;
    }


    /// <summary>
    /// 设置卡牌等级
    /// </summary>
    /// <param name="level">等级</param>
    private void SetCardLevel(int level)
    {
        levelLabel.text = "LV." + level;
    }


    /// <summary>
    /// 设置上阵标记，卡牌上阵最优先设置的属性，不用触发器触发，直接调用
    /// </summary>
    /// <param name="cardId"></param>
    private void SetBattleTag(int cardId)
    {
        // A position of -1 means the card is not in the battle array, so the tag is hidden.
        int cardPos = BattleArrayDataManager.GetInstance().GetCardPosInBattleArray(cardId);
        if (cardPos != -1)
        {
            battleTag.gameObject.SetActive(true);
        }
        else
        {
            battleTag.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// 是否显示上阵标记
    /// </summary>
    public void ShowBattleTag(bool state)
    {
        if (state)
        {
            SetBattleTag(cardInfo.cardId);
        }
        else
        {
            battleTag.gameObject.SetActive(false);
        }
    }

    public Card GetCardInfo()
    {
        return cardInfo;
    }


    public void SetCardIconDark()
    {
        // Does nothing if the PackageIcon has no grey object.
        if (pi.grayGb != null)
        {
            pi.GrayBg(true);
        }
    }
    public void SetCardIconLight()
    {
        if (pi.grayGb != null)
        {
            pi.GrayBg(false);
        }
    } 

    public void ShowCardprofessionLabel(bool state)
    {
        professionBoard.gameObject.SetActive(state);
    }
    public void ShowLevel(bool state)
    {
        levelLabel.gameObject.SetActive(state);
    }

    public void ShowName(bool state)
    {
        cardName.gameObject.SetActive(state);
    }

    public void ShowLight(float fromValue, float toValue, float time, iTween.EaseType easeType, iTween.LoopType loopType, ShowLightEndDel showLightEndDel)
    {
    }
    private void UpdateAlpha(float newValue)
    {
        lightUITexture.alpha = newValue;
    }
    private void CompleteAlphaTween()
    {
        lightImg.SetActive(false);
        if (showLightEndDel != null)
        {
            showLightEndDel();
        }
    }

    public void ShowInitAnim()
    {
        // Pops the icon in from 70% to full size over half a second, with a slight overshoot.
        ShowScaleTween(0.7f, 1.0f, 0.5f, iTween.EaseType.easeOutBack, iTween.LoopType.none);
    }

    /// <summary>
    /// 进化效果
    /// </summary>
    /// <param name="fromValue"></param>
    /// <param name="toValue"></param>
    /// <param name="time"></param>
    /// <param name="easeType"></param>
    /// <param name="loopType"></param>
    public void ShowScaleTween(float fromValue, float toValue, float time, iTween.EaseType easeType, iTween.LoopType loopType)
    {
        // iTween calls UpdateScale and CompleteScaleTween on this object by name.
        iTween.ValueTo(gameObject, iTween.Hash(
           "from", fromValue,
           "to", toValue,
           "time", time,
           "easetype", easeType,
           "looptype", loopType,
           "onupdatetarget", gameObject,
           "onupdate", "UpdateScale",
           "oncompletetarget", gameObject,
           "oncomplete", "CompleteScaleTween"));
    }

    private void UpdateScale(float newValue)
    {
        // Z stays at 1, so only the width and height scale.
        this.transform.localScale = new Vector3(newValue, newValue, 1.0f);
    }

    private void CompleteScaleTween()
    {
        // The light image is hidden only when a callback is set, but the scale is always reset to
        // 1 at the end.
        if (showLightEndDel != null)
        {
            showLightEndDel();
            lightImg.SetActive(false);
        }
        transform.localScale = new Vector3(1, 1, 1);
    }




    public CardPile GetCardPileInfo()
    {
        // total carries pileCount, so an icon set with num 0 reports 1.
        CardPile pile = new CardPile();
        pile.cardId = cardInfo.cardId;
        pile.symbol = cardInfo.symbol;
        pile.total = pileCount;//实用度=大于1张进入合成界面
        return pile;
    }

    /// <summary>
    /// 设置名字样式
    /// </summary>
    /// <param name="color"></param>
    /// <param name="effect"></param>
    public void SetNameStyle(Color color, UILabel.Effect effect)
    {
        cardName.color = color;
        cardName.effectStyle = effect;
    }

    public void ShowEvolveEffect()
    {
        // Needs a TweenColorEffect on the name label.
        cardName.GetComponent<TweenColorEffect>().ShowEffect();
    }

}
