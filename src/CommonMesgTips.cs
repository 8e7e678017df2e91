/*
 * Shows short tip messages raised through EventDispatcher under SHOW_COMM_MSG_TIPS. Start
 * registers the route and the listener. Each event's ShowMsg is queued in a static list shared by
 * all instances. When the new message is the only entry, it is shown by adding an instance of a
 * tip prefab as a child and handing its text and duration to MsgTipsItem, which removes it from
 * the list.
 */
using UnityEngine;

public class CommonMesgTips : MonoBehaviour
	{
		public static System.Collections.Generic.List<ShowMsg> msgList = new System.Collections.Generic.List<ShowMsg>();
		public static string SHOW_COMM_MSG_TIPS = "show_common_msg_tips";
		
		private UILabel msgLabel;
		private UISprite msgSprite;
		private GameObject msgTips;
		
		private void Start ()
		{
			MsgTipsInit ();
		}
		private void MsgTipsInit ()
		{
			EventDispatcher.GetInstance ().RegistConstRoute(SHOW_COMM_MSG_TIPS);
			EventDispatcher.GetInstance ().RegistEventListener (SHOW_COMM_MSG_TIPS, StartShowMsg);
			
			SetSpriteActive (false);
		}
		
		public void StartShowMsg(EventBase eb)
		{
			ShowMsg msg = (ShowMsg)eb.eventValue;
			AddToList(msg);
			if(msgList.Count == 1){
				ShowTipsMsg ();		
			}
		}
		
		private void AddToList(ShowMsg msg){
			for (int i=0; i<msgList.Count; i++) {
				// Duplicates are matched on text alone, so a second message with the same text but
				// a different time is dropped while the first is still queued.
				if(msgList[i].msg == msg.msg){
					return ;		
				}
			}
			msgList.Add (msg);	
		}
		
		private void ShowTipsMsg ()
		{
			if(msgTips == null){ 
				// The prefab is loaded once and cached in msgTips for later tips.
				msgTips = ResManager.LoadRes ("Prefab/Common/MsgTips") as GameObject;		
			}
			GameObject tipsMsg = NGUITools.AddChild(gameObject,msgTips);
			if(msgList.Count <= 0){
				return ;	
			}
			if(tipsMsg == null){
				GLogger.Log("Prefab/Common/MsgTips\t do not exist");
			}
			ShowMsg msg = msgList[0];
			msgList.RemoveAt(0);
			tipsMsg.GetComponent<MsgTipsItem>().SetData(msg.msg,msg.time);
		}
		
		private void HiddenMsg(){
			ShowEnd ();
		}

		private void UpdateAlpha (float newValue)
		{
			msgSprite.alpha = newValue;
			msgLabel.alpha = newValue;
		}
		
		void ShowEnd ()
		{
			SetSpriteActive (false);
			ShowTipsMsg ();
		}
		
		private void SetSpriteActive (bool isActive)
		{
			if (msgSprite != null) {
				msgSprite.gameObject.SetActive (isActive);		
			}
			if (msgLabel != null) {
				msgLabel.gameObject.SetActive (isActive);	
			}
		}
		
		public class ShowMsg
		{
			public string msg;
			public float time;
			
			public ShowMsg (string m, float t = 2f)
			{
				msg = m;
				time = t;
			}
		}
	}
