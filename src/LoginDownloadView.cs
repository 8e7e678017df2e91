/*
 * Asks whether to go ahead with a download: confirm invokes clickDownloadDelegate and destroys the
 * parent object, while cancel quits the application and also destroys the parent. Handlers are
 * wired in Awake, so they exist before Start sets the prompt text.
 */
using System;
using UnityEngine;

public class LoginDownloadView : MonoBehaviour
{
	public delegate void ClickDownloadDelegate();

	public UIButton cancelButton;

	public UIButton confirmButton;

	public UILabel tipsLabel;

	public LoginDownloadView.ClickDownloadDelegate clickDownloadDelegate;

	private void Awake()
	{
		this.confirmButton.GetComponent<UIEventListener>().onClick = new UIEventListener.VoidDelegate(this.ConfirmButtonHandler);
		this.cancelButton.GetComponent<UIEventListener>().onClick = new UIEventListener.VoidDelegate(this.CancelButtonHandler);
	}

	private void Start()
	{
		this.tipsLabel.text = "为了更好的游戏体验，建议\n在WIFI环境下载。\n\n是否继续？\n";
	}

	private void ConfirmButtonHandler(GameObject gb)
	{
		this.clickDownloadDelegate();
		UnityEngine.Object.Destroy(base.gameObject.transform.parent.gameObject);
	}

	private void CancelButtonHandler(GameObject gb)
	{
		Application.Quit();
		UnityEngine.Object.Destroy(base.gameObject.transform.parent.gameObject);
	}
}
