/*
 * Extends the confirm dialog with a second message label, filled in after the base fields.
 */
using UnityEngine;

public class ConfirmWindowTwoMsg : ConfirmWindow
	{
		
		public UILabel msgLabel2;
		
		public override void StartShowMsg (ConfirmWindowData data)
		{
			base.StartShowMsg (data);
			// The data must be a ConfirmWindowDataTwoMsg: the as cast yields null for any other
			// type, and the next line then throws.
			ConfirmWindowDataTwoMsg tmpData = data as ConfirmWindowDataTwoMsg;
			msgLabel2.text = tmpData.message2;
			
		}

		public class ConfirmWindowDataTwoMsg : ConfirmWindowData
		{
			public string message2;
			public ConfirmWindowDataTwoMsg ()
			{
				
			}
			
			public ConfirmWindowDataTwoMsg (string m, string msg2, GameObject parentSprite, string conName = null, string canName = null, ClickBtnCallBack callBack = null) : base (m, parentSprite, conName ,canName, callBack)
			{
				message2 = msg2;
			}
			
		}
	}
