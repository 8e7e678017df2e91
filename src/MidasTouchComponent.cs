using UnityEngine;

/// <summary>
/// 点金手窗口: the Midas touch window's script. Its button calls the callback that
/// MidasTouchController hands in.
/// </summary>
public class MidasTouchComponent : MonoBehaviour
{
	public delegate void ClickMidasButtonDelegate();

	public ClickMidasButtonDelegate clickMidasButtonDelegate;
	public GameObject midasButton;

	void Start()
	{
		UIEventListener.Get(midasButton).onClick = OnClickMidas;
	}

	private void OnClickMidas(GameObject go)
	{
		if (clickMidasButtonDelegate != null)
		{
			clickMidasButtonDelegate();
		}
	}
}
