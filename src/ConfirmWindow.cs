/*
 * Runs a modal confirm dialog. StartShowMsg copies a ConfirmWindowData into the labels, sets the
 * button layout and pops the window up under PublicGameObject.publicGameObj. Either button reports
 * the choice to the data's callback, true for confirm and false for cancel. Close then runs
 * showNextconfirm before removing the popup, which lets a caller chain the next dialog.
 * StoneWindowData adds a second message that this class does not display.
 */
using UnityEngine;

public class ConfirmWindow : MonoBehaviour
	{
		public delegate void ShowNextConfirm();
		public UIButton confirmBtn;
		public UIButton cancelBtn;
		public UILabel msgLabel;
		public UILabel confirmLabel;
		public UILabel cancelLabel;
		public UILabel titleLabel;
		public ConfirmWindowData confirmData;
		public ShowNextConfirm showNextconfirm;
		
		public virtual void StartShowMsg (ConfirmWindowData data)
		{
			confirmData = data;
			confirmLabel.text = data.confirmName;
			cancelLabel.text = data.cancelName;
			msgLabel.text = data.msg;
			if (titleLabel != null){
				titleLabel.text = data.titleName;
			}
			OneBtnToCenter(data.center);
			GameUtils.PopupComponent (this.gameObject,PublicGameObject.publicGameObj,false,2000);
		}
		
		public void ConfirmBtnClick ()
		{
			if (confirmData.clickCallBack != null) {
				confirmData.clickCallBack (true);			
			}
			Close ();
		}
		
		public void CancelBtnClick ()
		{
			if (confirmData.clickCallBack != null) {
				confirmData.clickCallBack (false);			
			}
			Close ();
		}
		
		public void OneBtnToCenter (bool value)
		{
			// With center set, only the confirm button shows, at x = 0; otherwise both buttons
			// show and confirm sits at x = 110, keeping its y and z.
			cancelBtn.gameObject.SetActive (!value);
			if (value == true) {
				confirmBtn.transform.localPosition = new Vector3 (0, confirmBtn.transform.localPosition.y, confirmBtn.transform.localPosition.z);		
			} else {
				confirmBtn.transform.localPosition = new Vector3 (110, confirmBtn.transform.localPosition.y, confirmBtn.transform.localPosition.z);
			}
		}
		
		private void Close ()
		{
			// showNextconfirm runs before the popup is removed, so a chained dialog starts while
			// this one still exists.
			if (showNextconfirm != null)
				showNextconfirm ();
			GameUtils.removePopupComponent (this.gameObject);
		}
		
		public class ConfirmWindowData
		{
			public string msg;
			public GameObject parentContainer;
			public bool center;
			public string confirmName = "确定";
			public string cancelName = "取消";
			public string titleName = "提示";
			public ClickBtnCallBack clickCallBack;
			public delegate void ClickBtnCallBack (bool isConfirm);
			
			public ConfirmWindowData ()
			{ 
			}

			/// <summary>
			/// Null arguments keep the field defaults, so only the message and the parent are
			/// required.
			/// </summary>
			public ConfirmWindowData (string m, GameObject parentSprite, string conName = null, string canName = null, ClickBtnCallBack callBack = null,bool isCenter = false, string titName = null)
			{
				msg = m;
				if (conName != null)
					confirmName = conName;
				if (canName != null)
					cancelName = canName;
				if (callBack != null)
					clickCallBack = callBack;
				if (titName != null)
					titleName = titName;
				parentContainer = parentSprite;
				center = isCenter;
			}
		}
		
		public class StoneWindowData : ConfirmWindowData
		{
			public string msg2;
			
			/// <summary>
			/// This constructor goes through the parameterless base, so center stays false and the
			/// title keeps its default.
			/// </summary>
			public StoneWindowData (string m, string m2, GameObject parentSprite, string conName = null, string canName = null, ClickBtnCallBack callBack = null)
			{
				msg = m;
				msg2 = m2;
				if (conName != null)
					confirmName = conName;
				if (canName != null)
					cancelName = canName;
				if (callBack != null)
					clickCallBack = callBack;
				parentContainer = parentSprite;
			}
		}
	}
