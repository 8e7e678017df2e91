using UnityEngine;

/// <summary>
/// Settings kept on the device through PlayerPrefs: the last account and server, sound switches
/// and the home button bar. GetData loads them, SetData saves them, RemoveData wipes them.
/// </summary>
public class PlayerPrefsManager
{
    private const string KEY_ACCOUNT = "account";
    private const string KEY_PASSWORD = "password";
    private const string KEY_SERVER_ID = "serverId";
    private const string KEY_SERVER_NAME = "servername";
    private const string KEY_PLAYER_ID = "playerId";
    private const string KEY_PLAY_MUSIC = "isPlayMusic";
    private const string KEY_PLAY_EFFECT = "isPlayEffect";
    private const string KEY_SHOW_HOME_BTN = "showHomeBtn";
    private const string KEY_SHENSHI_STATUS = "ShenShiStatus";

    private static readonly string[] keys = {
        KEY_ACCOUNT, KEY_PASSWORD, KEY_SERVER_ID, KEY_SERVER_NAME, KEY_PLAYER_ID,
        KEY_PLAY_MUSIC, KEY_PLAY_EFFECT, KEY_SHOW_HOME_BTN, KEY_SHENSHI_STATUS };

    private static PlayerPrefsManager instance = null;

    public PlayerData playerData = new PlayerData();

    public static PlayerPrefsManager GetInstance()
    {
        if (instance == null)
        {
            instance = new PlayerPrefsManager();
            instance.GetData();
        }
        return instance;
    }

    /// <summary>
    /// Replaces playerData with the stored values; missing keys give the defaults.
    /// </summary>
    public void GetData()
    {
        PlayerData data = new PlayerData();
        data.account = GetString(KEY_ACCOUNT, data.account);
        data.password = GetString(KEY_PASSWORD, data.password);
        data.serverId = GetInt(KEY_SERVER_ID, data.serverId);
        data.servername = GetString(KEY_SERVER_NAME, data.servername);
        data.SetPlayerId(GetInt(KEY_PLAYER_ID, data.playerId));
        data.isPlayMusic = GetInt(KEY_PLAY_MUSIC, data.isPlayMusic);
        data.isPlayEffect = GetInt(KEY_PLAY_EFFECT, data.isPlayEffect);
        data.showHomeBtn = GetInt(KEY_SHOW_HOME_BTN, data.showHomeBtn ? 1 : 0) != 0;
        data.ShenShiStatus = GetInt(KEY_SHENSHI_STATUS, data.ShenShiStatus);
        playerData = data;
    }

    public void SetData()
    {
        PlayerPrefs.SetString(KEY_ACCOUNT, playerData.account ?? string.Empty);
        PlayerPrefs.SetString(KEY_PASSWORD, playerData.password ?? string.Empty);
        PlayerPrefs.SetInt(KEY_SERVER_ID, playerData.serverId);
        PlayerPrefs.SetString(KEY_SERVER_NAME, playerData.servername ?? string.Empty);
        PlayerPrefs.SetInt(KEY_PLAYER_ID, playerData.playerId);
        PlayerPrefs.SetInt(KEY_PLAY_MUSIC, playerData.isPlayMusic);
        PlayerPrefs.SetInt(KEY_PLAY_EFFECT, playerData.isPlayEffect);
        PlayerPrefs.SetInt(KEY_SHOW_HOME_BTN, playerData.showHomeBtn ? 1 : 0);
        PlayerPrefs.SetInt(KEY_SHENSHI_STATUS, playerData.ShenShiStatus);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Deletes the stored settings and goes back to the defaults.
    /// </summary>
    public void RemoveData()
    {
        foreach (string key in keys)
        {
            PlayerPrefs.DeleteKey(key);
        }
        PlayerPrefs.Save();
        playerData = new PlayerData();
    }

    private static string GetString(string key, string defaultValue)
    {
        return PlayerPrefs.HasKey(key) ? PlayerPrefs.GetString(key) : defaultValue;
    }

    private static int GetInt(string key, int defaultValue)
    {
        return PlayerPrefs.HasKey(key) ? PlayerPrefs.GetInt(key) : defaultValue;
    }

    /// <summary>
    /// The stored values. isPlayMusic and isPlayEffect are 0 while sound plays and 1 when it is off.
    /// </summary>
    public class PlayerData
    {
        public string account = string.Empty;
        public string password = string.Empty;
        public int serverId;
        public string servername = string.Empty;
        public int isPlayMusic;
        public int isPlayEffect;
        /// <summary>Whether the home button bar is open.</summary>
        public bool showHomeBtn = true;
        /// <summary>1 turns the stamina-full notification off.</summary>
        public int ShenShiStatus;

        public int playerId { get; private set; }

        /// <summary>Player id of the last login.</summary>
        public void SetPlayerId(int id)
        {
            playerId = id;
        }
    }
}
