/*
 * Shows download and load progress on a slider with a status line, reachable through a static
 * instance set in Awake, so GetInstance returns the most recently awakened view. Progress values
 * go straight into slider.value, which runs from 0 to 1.
 */
using UnityEngine;

public class LoginLoadingView : MonoBehaviour
{
	public delegate void LoadingCompleteDelegate();

	private static LoginLoadingView instance;

	public UISlider slider;

	public UILabel doingLabel;

	public LoginLoadingView.LoadingCompleteDelegate loadingCompleteDelegate;

	private int curProgress;

	/// <summary>
	/// Starts true and is cleared the first time progress reaches 1 or more, so the finish message
	/// is logged once.
	/// </summary>
	private bool isComplete = true;
    
	private void Awake()
	{
		LoginLoadingView.instance = this;
		this.doingLabel.text = string.Empty;
		this.curProgress = 0;
		this.slider.value = 0f;
		BundleManager.otherLoadedNum = 0;
	}

	public static LoginLoadingView GetInstance()
	{
		return LoginLoadingView.instance;
	}

	public void DownLoadProgress(float progress)
	{
		this.SetLoadText("正在下载资源,请稍等");
		this.slider.value = progress;
	}

	public void SetLoadText(string text)
	{
		this.doingLabel.text = text;
	}

	public void LoadProgress(float progress)
	{
		this.SetLoadText("正在加载资源,请稍等");
		this.slider.value = progress;
		if (progress >= 1f && this.isComplete)
		{
			GLogger.Log("正在加载资源：finish");
			this.isComplete = false;
		}
	}

	private void OnDestroy()
	{
		BundleManager.wwwList.Clear();
	}
}
