using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shared helpers: paths, tips and popups, saved settings, data reset, card rules (quality tier,
/// profession, fight power, evolution), names, and small UI and geometry chores.
/// </summary>
public class GameUtils
{
    private static System.Random random = new System.Random();

    private static readonly char[] LIST_SEPARATORS = new char[] { ',', '，', '|' };

    private const string CHECK_CODE_CHARS = "0123456789abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ";

    #region 路径

    /// <summary>
    /// The persistent data folder with a trailing "/", so a file name can be appended directly.
    /// </summary>
    public static string getPersistentPath()
    {
        return Application.persistentDataPath + "/";
    }

    /// <summary>
    /// The persistent data folder as a file:// URL (for WWW); callers strip "file://" for File IO.
    /// </summary>
    public static string GetDocumentsPath()
    {
        return "file://" + Application.persistentDataPath;
    }

    #endregion

    #region 提示与弹窗

    /// <summary>
    /// Queues a toast tip shown for time seconds: CommonMesgTips listens on
    /// CommonMesgTips.SHOW_COMM_MSG_TIPS and shows one at a time.
    /// </summary>
    public static void showTipsMsg(string msg, float time = 2f)
    {
        GLogger.Log("tips: " + msg);
        EventDispatcher.GetInstance().DispatchEvent(new EventBase(CommonMesgTips.SHOW_COMM_MSG_TIPS, new CommonMesgTips.ShowMsg(msg, time)));
    }

    /// <summary>
    /// Shows childObject as a popup over a mask (PopupTools), under parent or, when null,
    /// PublicGameObject's object. isModel: a click on the mask closes the popup. depth is the NGUI
    /// panel depth asked for (1000, 2000 for confirm windows); the stand-in NGUI has no panels,
    /// so it is not applied.
    /// </summary>
    public static void PopupComponent(GameObject childObject, GameObject parent = null, bool isModel = true, int depth = 0)
    {
        PopupTools.PopupComponent(childObject, parent, isModel);
    }

    /// <summary>
    /// Closes the popup (and its mask) and shows the one below.
    /// </summary>
    public static void removePopupComponent(GameObject popupChild)
    {
        PopupTools.removePopupComponent(popupChild);
    }

    #endregion

    #region 设置与数据

    /// <summary>
    /// Saves PlayerPrefsManager's playerData after callers changed it.
    /// </summary>
    public static void SetPlayerPrefs()
    {
        PlayerPrefsManager.GetInstance().SetData();
    }

    /// <summary>
    /// Drops the player's data from every manager (kicked, account change, back to login), so the
    /// next login starts from empty bags and badges.
    /// </summary>
    public static void ClearAllData()
    {
        PlayerDataManager.GetInstance().ClearAll();
        CardDataManager.GetInstance().ClearAll();
        SutraDataManager.GetInstance().ClearAll();
        PropDataManager.GetInstance().ClearAll();
        PillDataManager.GetInstance().ClearAll();
        MarketDataManager.GetInstance().ClearAll();
        FactionDataManager.GetInstance().ClearAll();
        // Its ClearAll needs the lineup loaded, which the login data does.
        if (BattleArrayDataManager.GetInstance().GetBattleArrayItems() != null)
        {
            BattleArrayDataManager.GetInstance().ClearAll();
        }
        BattleArrayShowDataManager.GetInstance().ClearAll();
        GuideController.GetInstance().ClearAll();
        ChatDataManager.GetInstance().ClearnAll();
        TaskDataManager.GetInstance().ClearAll();
        FunctionOpenMngr.GetInstance().ClearAll();
        MessageDataManager.instance = null;
        HomeTipsManager.instance = null;
    }

    /// <summary>
    /// Destroys PublicGameObject's object (and the timers and popups on it); the login scene
    /// brings a new one.
    /// </summary>
    public static void RemovePublicgameobject()
    {
        PublicGameObject.Remove();
    }

    #endregion

    #region 卡牌规则

    /// <summary>
    /// The display tier of a quality value: 1 白 2 绿 3 蓝 4 紫 5 橙 6 红 7 金. Values outside
    /// 1..7 are clamped.
    /// </summary>
    public static int getQuality(int quality)
    {
        if (quality < 1)
        {
            return 1;
        }
        if (quality > 7)
        {
            return 7;
        }
        return quality;
    }

    /// <summary>
    /// Profession (灵根) name: 1 水 2 火 3 风 4 雷, anything else 无.
    /// </summary>
    public static string GetVocation(int vocation)
    {
        switch (vocation)
        {
            case 1:
                return CNString.CardProfessionName.PROFESSION_1;
            case 2:
                return CNString.CardProfessionName.PROFESSION_2;
            case 3:
                return CNString.CardProfessionName.PROFESSION_3;
            case 4:
                return CNString.CardProfessionName.PROFESSION_4;
            default:
                return CNString.EMPTY;
        }
    }

    /// <summary>
    /// Fight power of a set of stats: their plain sum, rounded down. Card.GetFightPower and the
    /// lineup's extra stats both use it.
    /// </summary>
    public static int CalculateFightPower(int blood, int attack, int phyDef, int magicDef, int critRate,
        int opposeCrit, int critMultiple, int hitRate, float dodgeRate)
    {
        double power = blood + attack + phyDef + magicDef + critRate + opposeCrit + critMultiple + hitRate + dodgeRate;
        return (int)Math.Floor(power);
    }

    /// <summary>
    /// Whether the player's level reaches the function's open level (FunctionLevel table). When it
    /// does not and isShowTip is set, msg is shown with the open level as {0}.
    /// </summary>
    public static bool checkOpenFunction(int functionId, bool isShowTip, string msg = CNString.OPEN_FUNCTION_NEED_LEVEL)
    {
        Player player = PlayerDataManager.GetInstance().GetPlayerInfo();
        int openLevel = FunctionOpenMngr.GetInstance().GetOpenLevel(functionId);
        if (player != null && player.level >= openLevel)
        {
            return true;
        }
        if (isShowTip)
        {
            showTipsMsg(string.Format(msg, openLevel), 2f);
        }
        return false;
    }

    /// <summary>
    /// Whether the card can evolve now: evolution is open and the bag holds another card of the
    /// same role (mark) with at least its quality that is not in the lineup, to be used up.
    /// </summary>
    public static bool CheckEvolveEnablement(Card card)
    {
        if (card == null || !checkOpenFunction(OpenFunConstant.CARD_EVOLUTION, false))
        {
            return false;
        }
        List<Card> cards = CardDataManager.GetInstance().GetPackageCards(true);
        for (int i = 0; i < cards.Count; i++)
        {
            Card other = cards[i];
            if (other.cardId != card.cardId && other.mark == card.mark
                && other.quality >= card.quality && other.isInBattleArray == 0)
            {
                return true;
            }
        }
        return false;
    }

    #endregion

    #region 名字

    /// <summary>
    /// A family name and a given name picked at random from the name table row (each a list
    /// separated by ","); empty when the row is missing.
    /// </summary>
    public static string RandomName(NameLib nameLib)
    {
        if (nameLib == null)
        {
            return string.Empty;
        }
        return PickOne(nameLib.lastName) + PickOne(nameLib.firstName);
    }

    /// <summary>
    /// Whether text contains any of the keywords (a list separated by ",").
    /// </summary>
    public static bool isKeyWords(string keyWords, string text)
    {
        if (string.IsNullOrEmpty(keyWords) || string.IsNullOrEmpty(text))
        {
            return false;
        }
        foreach (string word in keyWords.Split(LIST_SEPARATORS, StringSplitOptions.RemoveEmptyEntries))
        {
            string w = word.Trim();
            if (w.Length > 0 && text.Contains(w))
            {
                return true;
            }
        }
        return false;
    }

    private static string PickOne(string list)
    {
        if (string.IsNullOrEmpty(list))
        {
            return string.Empty;
        }
        string[] items = list.Split(LIST_SEPARATORS, StringSplitOptions.RemoveEmptyEntries);
        if (items.Length == 0)
        {
            return string.Empty;
        }
        return items[random.Next(items.Length)].Trim();
    }

    /// <summary>
    /// A random code of letters and digits, length characters long.
    /// </summary>
    public static string GenerateCheckCode(int length)
    {
        char[] code = new char[Math.Max(length, 0)];
        for (int i = 0; i < code.Length; i++)
        {
            code[i] = CHECK_CODE_CHARS[random.Next(CHECK_CODE_CHARS.Length)];
        }
        return new string(code);
    }

    #endregion

    #region 界面

    /// <summary>
    /// Greys a button out: its collider stops taking touches.
    /// </summary>
    public static void DisableButton(UIButton button)
    {
        SetButtonEnabled(button, false);
    }

    public static void EnableButton(UIButton button)
    {
        SetButtonEnabled(button, true);
    }

    private static void SetButtonEnabled(UIButton button, bool value)
    {
        if (button == null)
        {
            return;
        }
        BoxCollider collider = button.gameObject.GetComponent<BoxCollider>();
        if (collider != null)
        {
            collider.enabled = value;
        }
        button.enabled = value;
    }

    /// <summary>
    /// Destroys the grid's items and lays out what is left.
    /// </summary>
    public static void ClearUIGrideList(GameObject gridObject, UIGrid grid)
    {
        ClearContainer(gridObject);
        if (grid != null)
        {
            grid.Reposition();
        }
    }

    /// <summary>
    /// Destroys every child of container; they leave the hierarchy at once.
    /// </summary>
    public static void ClearContainer(GameObject container)
    {
        if (container == null)
        {
            return;
        }
        Transform tf = container.transform;
        for (int i = tf.childCount - 1; i >= 0; i--)
        {
            NGUITools.Destroy(tf.GetChild(i).gameObject);
        }
    }

    /// <summary>
    /// Opens url in the phone's browser (an ACTION_VIEW intent from the Unity activity).
    /// </summary>
    public static void OpenUrl(string url)
    {
        GLogger.Log("open url " + url);
        try
        {
            using (AndroidJavaClass uriClass = new AndroidJavaClass("android.net.Uri"))
            using (AndroidJavaObject uri = uriClass.CallStatic<AndroidJavaObject>("parse", url))
            using (AndroidJavaObject intent = new AndroidJavaObject("android.content.Intent", "android.intent.action.VIEW", uri))
            using (AndroidJavaClass player = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            using (AndroidJavaObject activity = player.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                activity.Call("startActivity", intent);
            }
        }
        catch (Exception e)
        {
            GLogger.LogError("open url failed: " + e.Message);
        }
    }

    /// <summary>
    /// Z rotation in degrees that turns a line sprite drawn upwards from "from" so that it points
    /// at "to" (0 straight up, 90 to the left, -90 to the right).
    /// </summary>
    public static float getRotateAngel2(Vector3 from, Vector3 to)
    {
        double dx = to.x - from.x;
        double dy = to.y - from.y;
        return (float)(Math.Atan2(dy, dx) * 180.0 / Math.PI) - 90f;
    }

    /// <summary>
    /// Shakes the UI camera up and down by up to yPos for times seconds, then puts it back. Runs as
    /// a coroutine on PublicGameObject.
    /// </summary>
    public static void ShakCamera(float times, float yPos)
    {
        Camera camera = UICamera.currentCamera;
        GameObject host = PublicGameObject.publicGameObj;
        if (camera == null || camera.gameObject == null || host == null)
        {
            GLogger.LogWarning("ShakCamera: no camera to shake");
            return;
        }
        PublicGameObject runner = host.GetComponent<PublicGameObject>();
        if (runner != null)
        {
            runner.StartCoroutine(Shake(camera.transform, times, yPos));
        }
    }

    private static IEnumerator Shake(Transform tf, float times, float yPos)
    {
        Vector3 origin = tf.localPosition;
        float elapsed = 0f;
        while (elapsed < times && tf != null)
        {
            float offset = (float)(random.NextDouble() * 2.0 - 1.0) * yPos;
            tf.localPosition = new Vector3(origin.x, origin.y + offset, origin.z);
            elapsed += Time.deltaTime;
            yield return null;
        }
        if (tf != null)
        {
            tf.localPosition = origin;
        }
    }

    #endregion
}
