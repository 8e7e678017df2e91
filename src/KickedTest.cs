using UnityEngine;

public class KickedTest : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Space shows the account-error alert. Confirming runs ErrorCallBack, which goes through
        // the re-login path.
        if (Input.GetKeyDown(KeyCode.Space))
        {
            AlertConfirmController.GetInstance().pushAlertMsg("帐号异常,请重新登录", new ConfirmWindow.ConfirmWindowData.ClickBtnCallBack(this.ErrorCallBack), null, null, true, null);
        }
	}
    private void ErrorCallBack(bool gb)
    {
        //游戏断开直接连接
        ConnectionManager.GetInstance().ReLoginAndDisconnect();
        GameUtils.ClearAllData();
        GameUtils.RemovePublicgameobject();
        //游戏GameObject的全部销毁  卡顿👀
        SceneSwitch.GetInstance().toLogin();
    }
}
