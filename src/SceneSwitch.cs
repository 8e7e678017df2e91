using UnityEngine;

/// <summary>
/// 场景切换: home and the empty scene are reached through the loading scene (LoadingScene under
/// PublicGameObject's object takes the screen shot, loadingManager loads the level).
/// </summary>
public class SceneSwitch
{
    public const string LOGIN_SCENE = "Login";
    public const string HOME_SCENE = "newHome";
    public const string EMPTY_SCENE = "Empty";

    /// <summary>
    /// The UI the home scene shows (its views set it); loadingManager shows the tips for some.
    /// </summary>
    public static int curUI = 0;

    private static SceneSwitch instance = null;

    public static SceneSwitch GetInstance()
    {
        if (instance == null)
        {
            instance = new SceneSwitch();
        }
        return instance;
    }

    public void toHome()
    {
        SwitchTo(HOME_SCENE);
    }

    public void toEmptyScene()
    {
        SwitchTo(EMPTY_SCENE);
    }

    /// <summary>
    /// Straight to the login scene: every caller removes PublicGameObject's object (and LoadingScene
    /// with it) in the same frame, and the login scene brings a new one.
    /// </summary>
    public void toLogin()
    {
        GLogger.Log("switch scene to " + LOGIN_SCENE);
        curUI = 0;
        Application.LoadLevel(LOGIN_SCENE);
    }

    private void SwitchTo(string level)
    {
        GLogger.Log("switch scene to " + level);
        LoadingScene loading = null;
        if (PublicGameObject.publicGameObj != null)
        {
            loading = PublicGameObject.publicGameObj.GetComponentInChildren<LoadingScene>();
        }
        if (loading == null)
        {
            GLogger.LogWarning("no LoadingScene, loading " + level + " directly");
            Application.LoadLevel(level);
            return;
        }
        loading.switchToLevel(level);
    }
}
