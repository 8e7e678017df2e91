using UnityEngine;

/// <summary>
/// 提示条 (Prefab/Common/MsgTips): one toast that CommonMesgTips adds under itself; it shows the
/// text for the given seconds, then removes itself.
/// </summary>
public class MsgTipsItem : MonoBehaviour
{
    public UILabel msgLabel;

    public void SetData(string msg, float time)
    {
        msgLabel.text = msg;
        Invoke("Hide", time);
    }

    private void Hide()
    {
        Destroy(gameObject);
    }
}
