using UnityEngine;

/// <summary>
/// 向导界面 (Prefab/Guide/Guide, under PublicGameObject's object): a mask over the screen, a hand
/// naming the object the step waits for, and the step's animation (Prefab/Guide/GuideAnim_ +
/// guidePrefabId). A step waiting for an object goes on when that object's view calls
/// GuideController.nextGuide; an animation step ends with a click on the mask, which calls
/// finishCallback (or, without one, completes the step as a click on its object).
/// </summary>
public class GuideView : MonoBehaviour
{
    public delegate void GuideFinishCallBack();

    public GuideFinishCallBack finishCallback;

    public GameObject mask;

    public GameObject hand;

    public UILabel handLabel;

    public GameObject animParent;

    /// <summary>
    /// While set, the guided view's lists don't scroll.
    /// </summary>
    public bool dragDisabled;

    private GuideData guideData;

    private GameObject anim;

    private bool pointAt;

    void Awake()
    {
        UIEventListener.Get(mask).onClick = ClickMask;
    }

    public void showGuild(GuideData data, int index)
    {
        guideData = data;
        GLogger.Log("show guide " + data.guideId + " view " + data.viewId + " object " + data.guideObjectName);
        destoryAnim();
        pointAt = data.guidePrefabId <= 0 && !string.IsNullOrEmpty(data.guideObjectName);
        handLabel.text = pointAt ? data.guideObjectName : string.Empty;
        hand.SetActive(pointAt);
        if (data.guidePrefabId > 0)
        {
            GameObject prefab = ResManager.LoadRes(BaseRes.RES_GUIDE_ANIM_PREFAB + data.guidePrefabId) as GameObject;
            if (prefab != null)
            {
                anim = NGUITools.AddChild(animParent, prefab);
            }
        }
    }

    public void HiddenAndShow(bool show)
    {
        mask.SetActive(show);
        hand.SetActive(show && pointAt);
        animParent.SetActive(show);
    }

    public void destoryAnim()
    {
        if (anim != null)
        {
            Destroy(anim);
        }
        anim = null;
    }

    public void DisableDrag(bool value)
    {
        dragDisabled = value;
    }

    private void ClickMask(GameObject gb)
    {
        if (guideData == null || guideData.guidePrefabId <= 0)
        {
            return;
        }
        destoryAnim();
        GuideFinishCallBack callBack = finishCallback;
        finishCallback = null;
        if (callBack != null)
        {
            callBack();
        }
        else
        {
            GuideController.GetInstance().nextGuide(guideData.guideObjectName);
        }
    }
}
