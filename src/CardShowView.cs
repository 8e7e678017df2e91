/*
 * Shows a large card picture with the name, level, profession icon and a quality board. Awake
 * takes the UI parts from a GetCommponent helper when one is present, and otherwise keeps the
 * inspector assignments. SetCard and InitCardInfo both fill every part from a Card and hide the
 * object for null; they differ only in that SetCard logs the card symbol. GetCard returns the last
 * card passed in.
 */
using UnityEngine;

public class CardShowView : MonoBehaviour
{
    public UILabel roleName;

    public UITexture roleImg;

    public UITexture cardBoard;

    public UILabel cardLevel;

    public UISprite roleProfession;

    private Card currentCard;

    private PlayerDataManager playerDataManager;

    public int cardSlotIndex;

    /// <summary>
    /// Stored by SetCard and InitCardInfo, and read when the board texture is chosen.
    /// </summary>
    private bool isFullBody = true;

    private void Awake()
    {
        InitProp();
        playerDataManager = PlayerDataManager.GetInstance();
    }

    /// <summary>
    /// 获取Prop
    /// </summary>
    private void InitProp()
    {
        // Indices 0 to 4 map to the name, image, board, level and profession. When the helper is
        // absent, the public fields keep their inspector values.
        GetCommponent cpt = gameObject.GetComponent<GetCommponent>();
        if (cpt != null)
        {
            roleName = cpt.GetDefaultGB<UILabel>(0);
            roleImg = cpt.GetDefaultGB<UITexture>(1);
            cardBoard = cpt.GetDefaultGB<UITexture>(2);
            cardLevel = cpt.GetDefaultGB<UILabel>(3);
            roleProfession = cpt.GetDefaultGB<UISprite>(4);
        }
    }

    public void SetCard(Card card)
    {
        SetCard(card, true);
    }

    public void SetCard(Card card, bool isFullScreen)
    {
        this.isFullBody = isFullScreen;
        currentCard = card;
        if (card != null)
        {
            if (!gameObject.activeSelf)
                gameObject.SetActive(true);
            SetCardName(currentCard.name);
            SetCardLevel(currentCard.level);
            GLogger.LogWarning(currentCard.symbol);
            SetCardImage(currentCard.ResourceId);
            SetCardProfession(currentCard.vocation);
            SetCardQuality(currentCard.quality);
        }
        else
            gameObject.SetActive(false);
    }

    /// <summary>
    /// 更新卡牌名称
    /// </summary>
    /// <param name="name">卡牌名称</param>
    private void SetCardName(string name)
    {
        // The name and level labels are optional and skipped when missing; the image, profession
        // and board must be assigned.
        if (roleName != null)
        {
            roleName.text = name;
        }
    }

    /// <summary>
    /// 更新卡牌等级
    /// </summary>
    /// <param name="level">等级</param>
    private void SetCardLevel(int level)
    {
        if (cardLevel != null)
        {
            cardLevel.text = level.ToString();
        }
    }

    /// <summary>
    /// 更新卡牌图片
    /// </summary>
    /// <param name="mark"></param>
    private void SetCardImage(int mark)
    {
        GLogger.Log("--------------"+mark);
        // The texture comes from the bundle manager by mark. Because of the as cast, a missing or
        // non-texture asset leaves the image empty.
        roleImg.mainTexture = BundleManager.GetInstance().LoadAsset(1,mark,false) as Texture;
    }

    /// <summary>
    /// 设置角色职业
    /// </summary>
    /// <param name="profession">职业编号</param>
    private void SetCardProfession(int profession)
    {
        // The sprite name is UI_Job_ followed by the profession number, so profession 3 gives
        // UI_Job_3.
        string professionName = "UI_Job_" + profession;
        roleProfession.spriteName = professionName;
    }

    /// <summary>
    /// 更新卡牌品质图片
    /// </summary>
    /// <param name="quality"></param>
    private void SetCardQuality(int quality)
    {
        // Quality is normalized before the board texture is loaded.
        quality = GameUtils.getQuality(quality);
        if (isFullBody)
        {
            cardBoard.mainTexture = (Texture)ResManager.LoadRes(TagConst.ResTypeTag.CARD_BIG_BOARD, quality);
        }
        else
        {
            cardBoard.mainTexture = (Texture)ResManager.LoadRes(TagConst.ResTypeTag.CARD_BIG_BOARD, quality);
        }
    }

    public void InitCardInfo(Card card)
    {
        this.InitCardInfo(card, true);
    }

    public void InitCardInfo(Card card, bool fullBody)
    {
        this.isFullBody = fullBody;
        currentCard = card;
        if (card != null)
        {
            if (!gameObject.activeSelf)
                gameObject.SetActive(true);
            SetCardName(currentCard.name);
            SetCardLevel(currentCard.level);
            SetCardImage(currentCard.ResourceId);
            SetCardProfession(currentCard.vocation);
            SetCardQuality(currentCard.quality);
        }
        else
            gameObject.SetActive(false);
    }
    public Card GetCard()
    {
        return currentCard;
    }
}
