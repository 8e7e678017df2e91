/*
 * Fills one server list row with its name and status text, shows sprites for status 2, and marks
 * the row as current when its serverId equals the saved one. LoginAccessView reads serverId and
 * label back when the row is clicked.
 */
using UnityEngine;

public class LoginServerItemView : MonoBehaviour
{
	public UILabel label;

	public UILabel statusLabel;

	public int serverId;

	public GameObject sprites;

	public GameObject currentSelected;

	public void SetInfo(ServerInfo info)
	{
		this.label.text = info.name;
		this.statusLabel.text = CNString.LoginStr.SERVER_LIST_STATUS[info.status];
		if (info.status == 2)
		{
			this.sprites.SetActive(true);
		}
		else
		{
			this.sprites.SetActive(false);
		}
		this.serverId = info.serverId;
		int num = PlayerPrefsManager.GetInstance().playerData.serverId;
		if (this.serverId == num)
		{
			this.currentSelected.SetActive(true);
		}
		else
		{
			this.currentSelected.SetActive(false);
		}
	}
}
