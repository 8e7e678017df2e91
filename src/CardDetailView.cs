/*
 * Shows the full details of one card in a popup: a large card image, stats, skills, sources, and
 * buttons that open the level-up, evolve or card-change flows. Awake builds the card image child
 * and wires the buttons. After that, Init (or SetViewInfo) must be called with a card; it stores
 * the card in curCard and fills each section through the SetCard helpers before applying the
 * button mode. Each button handler closes this popup, asks the owner to hide itself through
 * HiddenParent, and then opens the next view or fires changeCard. The owner learns that the popup
 * was destroyed through destoryCallback.
 */
using System;
using UnityEngine;

public class CardDetailView : IBaseView
{
    /// <summary>
    /// Parent under which Awake places the instantiated card image; the image sits at this node's
    /// local origin with no rotation and unit scale.
    /// </summary>
    public GameObject CardShowNode;

    public UILabel cardName;

    public UILabel cardLevel;

    public UILabel cardHp;

    public UILabel cardAttack;

    public UILabel cardPhyDef;

    public UILabel cardMagicDef;

    public UILabel cardNormalSkill;

    public UILabel cardNormalDetail;

    public UILabel cardMainSkill;

    public UILabel cardMainDetail;

    public UILabel cardObtain;

    public UILabel cardProfession;

    public UILabel cardFightPower;

    public UILabel cardDetail;

    public UILabel cardCrite;

    public UILabel cardCritOppose;

    public UILabel cardCriteBeishu;

    /// <summary>
    /// Created in Awake from the card-show prefab, so Init can only refresh the image after Awake
    /// has run.
    /// </summary>
    private CardShowView cardShowView;

    public UILabel specialSkillTitle;

    public UILabel specialSkillDesc;

    public GameObject specialSkill;

    public AlphaChildControl alphaControl;

    public UIButton levelUpButton;

    public UIButton evolveButton;

    public UIButton changeCardButton;

    public UIButton equipButton;
    public GameObject setHeadiCOBtn;
    /// <summary>
    /// Card last passed to Init. The level-up, evolve and head-image handlers all read it, and it
    /// becomes null if Init receives null.
    /// </summary>
    private Card curCard;

    /// <summary>
    /// Invoked by the change-card button after the popup is closed; no card is passed to it.
    /// </summary>
    public ChangeCardHandler changeCard;

    /// <summary>
    /// Called with false before each button opens another flow.
    /// </summary>
    public ClickBtnHiddenParent HiddenParent;

    /// <summary>
    /// Handed to the level-up and evolve views as their callback argument.
    /// </summary>
    public VoidDelegate refreshParent;

    public DestoryCallBack destoryCallback;

    public GameObject triggerParent;

    /// <summary>
    /// Effect shown by SetCardBasicInfo when GameUtils reports that the card can evolve.
    /// </summary>
    public TweenColorEffect canEvolve;

    #region 回调
    public delegate void ChangeCardHandler();

    public delegate void ClickBtnHiddenParent(bool value);

    public delegate void VoidDelegate();

    public delegate void DestoryCallBack();
    #endregion

    /// <summary>
    /// The card-show child must exist before any Init, so it is built first. The listeners are set
    /// only here, so assigning UIEventListener.onClick for these buttons elsewhere would replace
    /// these handlers.
    /// </summary>
    private void Awake()
    {
        InitCardShowNode();
        UIEventListener.Get(changeCardButton.gameObject).onClick = ShowCardSelect;
        UIEventListener.Get(levelUpButton.gameObject).onClick = LevelUpButtonClick;
        UIEventListener.Get(evolveButton.gameObject).onClick = evolveButtonClick;
        UIEventListener.Get(this.setHeadiCOBtn).onClick = SetHeadiCO;
        // The head-image button appears only in one UI state, and that state is checked only once,
        // at Awake.
        this.setHeadiCOBtn.SetActive(SceneSwitch.curUI == 12);
    }

    private void Start()
    {
        // Registers this view with the guide system before it shows the current guide step.
        GuideController.GetInstance().curViewId = 49;
        GuideController.GetInstance().showGuide(MyApp.GetInstance().currGuideId, null);
        // In the Friends scene all three action buttons are hidden, whatever mode Init set.
        if (Application.loadedLevelName == "Friends")
            this.HideAllButton();
    }

    /// <summary>
    /// Entry point used by IBaseView.Show. If info is not a Card, it becomes null and Init only
    /// logs an error. The buttons end up hidden whatever mode Init chose.
    /// </summary>
    public override void SetViewInfo(object info)
    {
        gameObject.SetActive(true);
        this.Init(info as Card);
        this.HideAllButton();
    }

    private void LevelUpButtonClick(GameObject gb)
    {
        // Closes this popup first, then opens the level-up view on triggerParent with the same
        // card, and only then advances the guide step.
        GameUtils.removePopupComponent(gameObject);
        if (HiddenParent != null)
        {
            HiddenParent(false);
        }
        IBaseView.Show(triggerParent, "Prefab/Card/UICardLevelUp", curCard, refreshParent);
        GuideController.GetInstance().nextGuide("GuideLevelUpButton");
    }

    private void ShowCardSelect(GameObject gb)
    {
        GameUtils.removePopupComponent(gameObject);
        if (HiddenParent != null)
        {
            HiddenParent(false);
        }
        if (changeCard != null)
        {
            changeCard();
        }
    }

    private void evolveButtonClick(GameObject gb)
    {
        // The guide step advances before the feature-open check, so it moves on even when the
        // check fails.
        GuideController.GetInstance().nextGuide(gb.name);
        // When the check fails, the handler returns with this popup still open.
        if (!GameUtils.checkOpenFunction(1, true, "该功能{0}级开放！"))
        {
            return;
        }
        GameUtils.removePopupComponent(gameObject);
        if (HiddenParent != null)
        {
            HiddenParent(false);
        }
        IBaseView.Show(triggerParent, "Prefab/Card/UICardEvolve", curCard, refreshParent);
    }
    /// <summary>
    /// Leaves equipButton as it is, unlike SetViewMode; the null checks let it run before the
    /// fields are assigned.
    /// </summary>
    public void HideAllButton()
    {
        if (levelUpButton != null)
        {
            levelUpButton.gameObject.SetActive(false);
        }
        if (evolveButton != null)
        {
            evolveButton.gameObject.SetActive(false);
        }
        if (changeCardButton != null)
        {
            changeCardButton.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Lets the owner react when this popup is destroyed, however it is closed.
    /// </summary>
    private void OnDestroy()
    {
        if (destoryCallback != null)
        {
            destoryCallback();
        }
    }

    /// <summary>
    /// Each popup instantiates its own card-show prefab and resets its local transform, so it sits
    /// exactly at CardShowNode without any offset from the prefab.
    /// </summary>
    private void InitCardShowNode()
    {
        GameObject gb = (GameObject)Instantiate(ResManager.LoadRes("Prefab/Card/CardShow"));
        cardShowView = gb.GetComponent<CardShowView>();
        gb.transform.parent = CardShowNode.transform;
        gb.transform.localPosition = Vector3.zero;
        gb.transform.localRotation = Quaternion.identity;
        gb.transform.localScale = Vector3.one;
        
    }

    public void Init(Card card)
    {
        this.Init(card, CardDetailViewMode.NO_BUTTON);
    }

    /// <summary>
    /// A null card is logged and nothing is refreshed, so the labels keep what they showed before.
    /// Otherwise the image is set first, then the text, then the buttons.
    /// </summary>
    public void Init(Card card, CardDetailViewMode mode)
    {
        this.curCard = card;
        if (card != null)
        {
            SetCardShow(card);
            this.SetCardBasicInfo(card);
            this.SetCardSkillInfo(card);
            this.SetViewMode(mode);
        }
        else
        {
            GLogger.LogError("Card information for CardDetail is Null!");
        }
    }

    /// <summary>
    /// All four buttons are switched off first, so each mode starts from the same state. For
    /// example, NO_CHANGE_CARD_BUTTON turns on level-up and evolve and leaves change-card and equip
    /// off, while EQUIP_BUTTON shows only equip.
    /// </summary>
    private void SetViewMode(CardDetailViewMode mode)
    {

        levelUpButton.gameObject.SetActive(false);
        evolveButton.gameObject.SetActive(false);
        changeCardButton.gameObject.SetActive(false);
        equipButton.gameObject.SetActive(false);

        switch (mode)
        {
            case CardDetailViewMode.ALL_BUTTON:
                levelUpButton.gameObject.SetActive(true);
                evolveButton.gameObject.SetActive(true);
                changeCardButton.gameObject.SetActive(true);
                break;
            case CardDetailViewMode.NO_BUTTON:
                levelUpButton.gameObject.SetActive(false);
                evolveButton.gameObject.SetActive(false);
                changeCardButton.gameObject.SetActive(false);
                break;
            case CardDetailViewMode.NO_CHANGE_CARD_BUTTON:
                levelUpButton.gameObject.SetActive(true);
                evolveButton.gameObject.SetActive(true);
                break;
            case CardDetailViewMode.EQUIP_BUTTON:
                equipButton.gameObject.SetActive(true);
                break;
            default:
                break;
        }
    }

    private void SetCardShow(Card card)
    {
        cardShowView.SetCard(card);
    }

    private void SetCardBasicInfo(Card card)
    {
        // The name colour follows the card's quality.
        cardName.text = card.name;
        cardName.color = ResManager.GetQualityColor(card.quality);
        cardLevel.text = card.level + "";
        cardProfession.text = GameUtils.GetVocation(card.vocation);
        SetCardBaseInfo(card);
        // Default source text. It is replaced below only if the card table row's source contains a
        // comma, and cleared if that source is null.
        cardObtain.text = card.source;


        string[] a = "散仙|地仙|天仙|玄仙|金仙|大罗金仙".Split('|');
        int qua = GameUtils.getQuality(card.quality);


        // Static card data is looked up by symbol. When no row exists, the description label and
        // the source taken from the Card object stay as they are.
        CardBaseData cbd = SQLiteDataManager.GetInstance().GetCardBySymbol(card.symbol);
        if (cbd != null)
        {
            string desc = cbd.description;
            if (desc != null)
            {
                cardDetail.text = desc;
            }
            else
            {
                cardDetail.text = string.Empty;
            }
            //source 替换逗号
            string ss = cbd.source;
            if (ss != null)
            {
                if (ss.Contains(","))
                {
                    // Each comma becomes a line break, so "a,b" shows as two lines.
                    ss = ss.Replace(",", "\r\n");
                    GLogger.Log("source===" + ss);
                    cardObtain.text = ss;
                }
            }
            else
            {
                cardObtain.text = string.Empty;
            }
        }
        // 出现进化框
        if (GameUtils.CheckEvolveEnablement(card))
        {
            // Shown only when evolution is possible; nothing in this method hides it again if the
            // view is reused for a card that cannot evolve.
            canEvolve.ShowEffect();
        }
    }

    private void SetCardBaseInfo(Card card)
    {
        // Each stat is written as a plain number, with no rounding or units added.
        cardFightPower.text = card.GetFightPower().ToString();
        cardHp.text = card.blood.ToString();
        cardAttack.text = card.atk.ToString();
        cardPhyDef.text = Convert.ToString(card.phyDef);
        cardMagicDef.text = Convert.ToString(card.magicDef);
        cardCrite.text = card.critRate.ToString();
        cardCriteBeishu.text = card.critMultiple.ToString();
        cardCritOppose.text = card.opposeCrit.ToString();
    }

    private void SetCardSkillInfo(Card card)
    {

        cardNormalSkill.text = card.normalSkillName;
        cardNormalDetail.text = card.normalSkillDescription;
        cardMainSkill.text = card.majorSkillName;
        cardMainDetail.text = card.majorSkillDescription;
        // A special skill id of zero or less hides the whole special-skill section.
        specialSkill.SetActive(card.specialSkill > 0);
        if (card.specialSkill > 0)
        {
            // If this lookup returns null, the title and description keep their previous text.
            Skill skill = SQLiteDataManager.GetInstance().GetSkillById(card.specialSkill);
            if (skill != null)
            {
                this.specialSkillTitle.text = skill.name;
                this.specialSkillDesc.text = skill.description;
            }
            // The prop is found through the skill's mark. With no skill there is no prop, and
            // alphaControl is left as it is.
            Prop tPropInfo = skill != null ? SQLiteDataManager.GetInstance().GetPropByTypeValue(skill.mark) : null;
            if (tPropInfo !=null && tPropInfo.quality < 4)
            {
                // Props below quality 4 turn the alpha effect off; nothing in this class turns it
                // back on.
                this.alphaControl.enabled = false;
            }
        }
    }
    private void SetHeadiCO(GameObject gb)
    {
        // Only cards in the player's card history can become the head image. For any other card, a
        // tip is shown and no request is sent.
        if (PlayerDataManager.GetInstance().GetCardHistory().Contains(curCard.symbol))
        {
            // The reply handler reads curCard when the reply arrives, not when the request was
            // sent.
            NetManager.PlayerDataReq.GetInstance().ChangeHeadiCO(PlayerDataManager.GetInstance().GetPlayerInfo().playerId, curCard.symbol, (EventBase eb) =>
            {
                var data = eb.eventValue;
                // A reply with no value is ignored without a message.
                if(data==null)
                    return;
                var result = (CommonResult<int>)data;

                // Code 200 with data 1 means success: the local player info gets the new head
                // image, a tip is shown and the popup closes.
                if (result.code == 200)
                {
                    if (result.data == 1)
                    {
                        PlayerDataManager.GetInstance().GetPlayerInfo().headImg = curCard.symbol;
                        GameUtils.showTipsMsg("设置头像成功", 2f);
                        GameUtils.removePopupComponent(this.gameObject);

                    }
                }
                else if (result.data == 2)//请先激活此图鉴
                {
                    GameUtils.showTipsMsg("请先激活此图鉴!", 2f);
                }
            });
        }
        else
        {
            GameUtils.showTipsMsg("请先激活此图鉴!", 2f);
        }
        
    }
}
