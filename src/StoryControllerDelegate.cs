using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 剧情对话 (Prefab/Story/Story, under PublicGameObject's object): shows a story's items one by
/// one; a click on the dialog goes to the next, and after the last the story hides itself and
/// calls the StoryEndDel it was given (GuideController shows the next guide step from there).
/// </summary>
public class StoryControllerDelegate : IBaseView
{
    public delegate void StoryEndDel();

    public GameObject dialog;

    public UILabel nameLabel;

    private List<StoryItem> items;

    private int index;

    private StoryEndDel storyEnd;

    void Awake()
    {
        UIEventListener.Get(dialog).onClick = ClickDialog;
    }

    /// <summary>
    /// info: List&lt;StoryItem&gt;; callbackFuntion: StoryEndDel.
    /// </summary>
    public override void SetViewInfo(object info, object callbackFuntion)
    {
        items = info as List<StoryItem>;
        storyEnd = callbackFuntion as StoryEndDel;
        index = 0;
        ShowItem();
    }

    private void ShowItem()
    {
        if (items == null || index >= items.Count)
        {
            gameObject.SetActive(false);
            StoryEndDel end = storyEnd;
            storyEnd = null;
            if (end != null)
            {
                end();
            }
            return;
        }
        StoryItem item = items[index];
        GLogger.Log("story " + item.plotAtomId + " dialog " + item.dialog);
        nameLabel.text = item.name;
    }

    private void ClickDialog(GameObject gb)
    {
        index++;
        ShowItem();
    }
}
