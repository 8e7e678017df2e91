using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 提示确认框: alerts are queued and shown one at a time in a ConfirmWindow popped up over a mask
/// under PublicGameObject's object. Closing one (either button) shows the next.
/// </summary>
public class AlertConfirmController
{
    private static AlertConfirmController instance = null;

    public static AlertConfirmController GetInstance()
    {
        if (instance == null)
        {
            instance = new AlertConfirmController();
        }
        return instance;
    }

    private List<ConfirmWindow.ConfirmWindowData> waiting = new List<ConfirmWindow.ConfirmWindowData>();

    private ConfirmWindow current;

    /// <summary>
    /// Queues an alert. callBack gets true for confirm, false for cancel; null names keep
    /// "确定"/"取消"/"提示"; isCenter shows the confirm button alone.
    /// </summary>
    public void pushAlertMsg(string msg, ConfirmWindow.ConfirmWindowData.ClickBtnCallBack callBack = null,
        string confirmName = null, string cancelName = null, bool isCenter = false, string titleName = null)
    {
        GLogger.Log("alert: " + msg);
        waiting.Add(new ConfirmWindow.ConfirmWindowData(msg, null, confirmName, cancelName, callBack, isCenter, titleName));
        // A window destroyed with its scene or PublicGameObject counts as closed.
        if (current == null)
        {
            ShowNext();
        }
    }

    private void ShowNext()
    {
        current = null;
        if (waiting.Count == 0 || PublicGameObject.publicGameObj == null)
        {
            return;
        }
        ConfirmWindow.ConfirmWindowData data = waiting[0];
        waiting.RemoveAt(0);
        GameObject go = (GameObject)Object.Instantiate(ResManager.LoadRes(BaseRes.RES_CONFIRM_WINDOW_PREFAB));
        ConfirmWindow window = go.GetComponent<ConfirmWindow>();
        UIEventListener.Get(window.confirmBtn.gameObject).onClick = delegate(GameObject gb) { window.ConfirmBtnClick(); };
        UIEventListener.Get(window.cancelBtn.gameObject).onClick = delegate(GameObject gb) { window.CancelBtnClick(); };
        window.showNextconfirm = WindowClosed;
        current = window;
        window.StartShowMsg(data);
    }

    /// <summary>
    /// Runs before the closing window and its mask are removed (PopupTools drops the newest mask),
    /// so the next alert opens a frame later.
    /// </summary>
    private void WindowClosed()
    {
        current = null;
        if (waiting.Count > 0 && PublicGameObject.publicGameObj != null)
        {
            PublicGameObject.publicGameObj.GetComponent<PublicGameObject>().StartCoroutine(ShowNextLater());
        }
    }

    private IEnumerator ShowNextLater()
    {
        yield return null;
        if (current == null)
        {
            ShowNext();
        }
    }
}
