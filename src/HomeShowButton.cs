/*
 * Collapses and expands a pair of tweened home panels from a toggle button, keeping the state in
 * isOpen, the UIToggle and the saved showHomeBtn flag. Start restores a saved collapsed state only
 * when currGuideId is -1. Each click flips the state, saves preferences and refreshes a badge that
 * can only show while collapsed.
 */
using UnityEngine;

public class HomeShowButton : MonoBehaviour {

    public TweenPosition target_1;
    public TweenPosition target_2;

    public UIToggle toggle;
    /// <summary>
    /// Starts true to match the toggle.value set in Start; Turn reads it to decide which direction
    /// to play both tweens.
    /// </summary>
    public bool isOpen = true;
    public GameObject tip;
    // Use this for initialization
    void Start () {
        toggle = GetComponent<UIToggle>();
        toggle.value = true;
        UIEventListener.Get(gameObject).onClick = Show;
        // Turn is called here only when the saved flag says collapsed and currGuideId is -1, so
        // with any other guide id the panels start expanded.
        if (!PlayerPrefsManager.GetInstance().playerData.showHomeBtn && MyApp.GetInstance().currGuideId==-1)
        {
            Turn();
        }
        ShowTip();
    }

    public void ShowTip()
    {
        if (!isOpen)
        {
            bool flag = HomeTipsManager.GetInstance().GetHasNewMsgFlag(13)
                || HomeTipsManager.GetInstance().GetHasNewMsgFlag(15)
                    || HomeTipsManager.GetInstance().GetHasNewMsgFlag(16)
                    || HomeTipsManager.GetInstance().GetHasNewMsgFlag(11)
                    || HomeTipsManager.GetInstance().GetHasNewMsgFlag(1)
                    || HomeTipsManager.GetInstance().GetHasNewMsgFlag(4); ;
            tip.SetActive(flag);
        }
        else
        {
            tip.SetActive(false);
        }
    }

    public void Show(GameObject gb)
    {
        Turn();
        // Turn has already updated showHomeBtn in playerData before SetData runs, and ShowTip runs
        // last so the badge reflects the new isOpen.
        PlayerPrefsManager.GetInstance().SetData();
        ShowTip();
    }

    public void Turn()
    {
        if (!isOpen)
        {
            target_1.PlayBackward();
            target_2.PlayBackward();
            PlayerPrefsManager.GetInstance().playerData.showHomeBtn = true;
            toggle.value = true;
            isOpen = true;
        }
        else
        {
            target_1.PlayForward();
            target_2.PlayForward();
            toggle.value = false;
            PlayerPrefsManager.GetInstance().playerData.showHomeBtn =false;
            isOpen = false;
        }
    }

    public void ShowBtn()
    {
    }
}
