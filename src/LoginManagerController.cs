using UnityEngine;

/// <summary>
/// 登录界面管理: enabled by SQLiteDataInit once the config data is ready; shows the login screen
/// (LoginAccessView) as its child, swaps it for the account panel (LoginPriviviaView) and back.
/// </summary>
public class LoginManagerController : MonoBehaviour
{
    /// <summary>
    /// The figure behind the login screen; hidden while a new player's first guide step plays.
    /// </summary>
    public UITexture personBg;

    public GameObject loginAccessPrefab;

    public GameObject loginPriviviaPrefab;

    private GameObject current;

    void OnEnable()
    {
        if (current == null)
        {
            ShowLoginAccess();
            StartStoreSdk();
        }
    }

    /// <summary>
    /// Store builds: the store SDK starts, then signs the player in; its answer (SDKLoginCallBack)
    /// keeps the store's user and token in MyApp for Access to send (SDKLoginGame).
    /// </summary>
    private void StartStoreSdk()
    {
        BaseSDKPlatform sdk = SDKPlatformFactory.GetInstance().GetSDKPlatform();
        if (sdk == null)
        {
            return;
        }
        sdk.initFinishCallBack = delegate(bool isSuc)
        {
            if (isSuc)
            {
                sdk.SDKLogin();
            }
        };
        sdk.SDKInit();
    }

    private void ShowLoginAccess()
    {
        current = NGUITools.AddChild(gameObject, loginAccessPrefab);
        LoginAccessView view = current.GetComponent<LoginAccessView>();
        view.clickAccountDelegate = ClickAccount;
        current.GetComponent<LoginController>().hiddenProgress = HiddenPersonBg;
        view.SetDefaultServer();
        personBg.gameObject.SetActive(true);
    }

    /// <summary>
    /// type 1: switch account (log in with name and password), 2: register. The login screen
    /// destroys itself after this call.
    /// </summary>
    private void ClickAccount(int type)
    {
        current = NGUITools.AddChild(gameObject, loginPriviviaPrefab);
        LoginPriviviaView view = current.GetComponent<LoginPriviviaView>();
        view.clickGoBackDelegate = GoBack;
        view.UpdateUserNameLabel(type);
    }

    /// <summary>
    /// The account panel destroys itself after this call.
    /// </summary>
    private void GoBack()
    {
        ShowLoginAccess();
    }

    private void HiddenPersonBg()
    {
        personBg.gameObject.SetActive(false);
    }
}
