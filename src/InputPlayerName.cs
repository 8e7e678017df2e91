/*
 * Lets the player pick a nickname, prefilled with a random name from a name library, with a reroll
 * button and a confirm that strips spaces and validates before invoking callBack. An unchanged,
 * non-empty current nickname skips validation and goes straight to
 * InputPlayerNameController.GoNext. Otherwise the name must pass the keyword filter and be 2 to 6
 * characters long.
 */
using System;
using UnityEngine;

public class InputPlayerName : MonoBehaviour
{
	public UIButton confirmBtn;

	public UIButton randomBtn;

	public UILabel tipsLabel;

	public UIInput newName;

	private NameLib name;

	private KeyWordsFilter keywords;

	public InputPlayerName.ConfirmCallback callBack;

	private void Start()
	{
		confirmBtn.GetComponent<UIEventListener>().onClick = new UIEventListener.VoidDelegate(confirmBtnClick);
		randomBtn.GetComponent<UIEventListener>().onClick = new UIEventListener.VoidDelegate(RandomUserName);
        UIEventListener.Get(newName.gameObject).onInput = InputStart;

		this.newName.value = PlayerDataManager.GetInstance().GetPlayerInfo().nickname;
		this.name = new NameLib();
		this.name = SQLiteDataManager.GetInstance().GetNameLib(1);
		this.keywords = new KeyWordsFilter();
		this.keywords = SQLiteDataManager.GetInstance().GetKeyWords(1);
		this.newName.value = GameUtils.RandomName(this.name);
	}

	private void confirmBtnClick(GameObject gb)
	{
		string nickname = PlayerDataManager.GetInstance().GetPlayerInfo().nickname;
		// Spaces are removed before any check, so " ab c" becomes "abc" (length 3) and passes the
		// length rule if no keyword matches.
		if (this.newName.value.Contains(" "))
		{
			this.newName.value = this.newName.value.Replace(" ", string.Empty);
		}
		if (this.newName.value == nickname && this.newName.value.Trim().Length != 0)
		{
			base.gameObject.GetComponent<InputPlayerNameController>().GoNext();
			return;
		}
		bool flag = GameUtils.isKeyWords(this.keywords.keyWords, this.newName.value);
		if (flag)
		{
			this.tipsLabel.text = "含有敏感词汇，请重新输入";
			this.tipsLabel.color = Color.red;
		}
		else
		{
			if (this.newName.value.Length < 2 || this.newName.value.Length > 6)
			{
				GameUtils.showTipsMsg("长度不符合要求，请重新输入", 2f);
				return;
			}
			if (this.callBack != null)
			{
				this.callBack();
			}
		}
	}

	private void RandomUserName(GameObject gb)
	{
		this.newName.value = GameUtils.RandomName(this.name);
	}

    /// <summary>
    /// Any input resets the tip label to the white hint text, clearing a red sensitive-word warning
    /// left by confirmBtnClick.
    /// </summary>
    private void InputStart(GameObject gb, string text)
    {
        tipsLabel.text = "2~6个字符的汉字、字母数字及常见字符。";
        tipsLabel.color = Color.white;
    }

	public delegate void ConfirmCallback();
}
