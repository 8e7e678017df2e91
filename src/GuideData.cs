using System;
using System.Collections.Generic;

/// <summary>
/// One step of the new-player guide, keyed by guideId. The step shows when the player is on view
/// viewId and has level needlevel. guideType 5 opens the nickname popup, 4 goes to the empty
/// scene, others point at guideObjectName. saveGuideId 1 sends nextGuideId to the server when
/// the step is passed. Story ids are StoryItem plotAtomIds joined by '_'.
/// </summary>
public class GuideData : GameData
{
    public GuideData()
    {
    }

    public int guideId { get; set; }
    public int viewId { get; set; }
    public int guideType { get; set; }
    public int needlevel { get; set; }
    public int nextGuideId { get; set; }
    public int saveGuideId { get; set; }
    //不在本界面时跳到的向导
    public int skipHomeGuideId { get; set; }
    public string guideObjectName { get; set; }
    public int guidePrefabId { get; set; }
    //显示向导前的剧情
    public string startStoryIds { get; set; }
    //完成向导后的剧情
    public string endStoryIds { get; set; }

    public override GameData GetDataType()
    {
        return new GuideData();
    }

    public override void SetValue(SQLiteQuery qr)
    {
        guideId = GetInteger(qr, "guideId");
        viewId = GetInteger(qr, "viewId");
        guideType = GetInteger(qr, "guideType");
        needlevel = GetInteger(qr, "needlevel");
        nextGuideId = GetInteger(qr, "nextGuideId");
        saveGuideId = GetInteger(qr, "saveGuideId");
        skipHomeGuideId = GetInteger(qr, "skipHomeGuideId");
        guideObjectName = GetString(qr, "guideObjectName");
        guidePrefabId = GetInteger(qr, "guidePrefabId");
        startStoryIds = GetString(qr, "startStoryIds");
        endStoryIds = GetString(qr, "endStoryIds");
    }

    /// <summary>
    /// The story items for the given ids, in their order; null means the start story. Unknown
    /// ids are skipped, and no ids give an empty list.
    /// </summary>
    public List<StoryItem> getStoryItems(string storyIds)
    {
        List<StoryItem> result = new List<StoryItem>();
        string ids = storyIds == null ? startStoryIds : storyIds;
        if (string.IsNullOrEmpty(ids))
        {
            return result;
        }
        string[] array = ids.Split(new char[] { '_', ',' }, StringSplitOptions.RemoveEmptyEntries);
        for (int i = 0; i < array.Length; i++)
        {
            int id;
            if (!int.TryParse(array[i].Trim(), out id))
            {
                continue;
            }
            StoryItem item = SQLiteDataManager.GetInstance().GetStoryItem(id);
            if (item != null)
            {
                result.Add(item);
            }
        }
        return result;
    }
}
