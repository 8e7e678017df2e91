/*
 * Drives the bottom bar of a chat panel: it shows a live "typed/limit" character counter, closes
 * the panel, and in channel 4 keeps a formatted prefix naming the selected chat partner at the
 * start of the input. setPrivateSayHead and resetContent both end in setPrivateHead, which writes
 * the prefix, widens the character limit by the prefix length and refreshes the counter.
 * getContent returns the text to send, with the prefix stripped in channel 4. The counter is also
 * polled every 0.1 s while the component runs.
 */
using UnityEngine;

public class ChatBottomComponent : MonoBehaviour
	{
		public UIInput inputText;
		public UILabel inputLable;
		public UILabel inputNum;
		public UIButton backHome;
		public UIButton sendBtn;
		public GameObject parentContainer;
		[HideInInspector]
		public GameObject uiCamera;
		[HideInInspector]
		public int currentChanel;
		
		private static int MAX_INPUTNUM = 50;
		/// <summary>
		/// The live limit: MAX_INPUTNUM plus the prefix length when channel 4 has a prefix,
		/// otherwise MAX_INPUTNUM.
		/// </summary>
		private int max_InputNum;
		
		private ChatDataPush currentPrivateObject;
		private string values = string.Empty;
		
		
		
		void Start()
		{
			backHome.GetComponent<UIEventListener>().onClick = backToHome;
            setInputNum(0);
			max_InputNum = MAX_INPUTNUM;
			setPrivateHead();
			// Polls SetNum so the counter follows the input every 0.1 s without waiting for an
			// input event.
			InvokeRepeating("SetNum",0.1f,0.1f);
		}
		
		public void onInputFinish(GameObject gb, string value)
		{
				values = value;
				int inputLen = inputText.value.Length;
				if(inputLen < 0)
					inputLen = 0;
				setInputNum(inputLen);
		}
			
		private void SetNum()
		{
			int len = inputLable.text.Length;
			int inputLen = inputText.value.Length;
			int valueLen = values.Length;
				setInputNum(inputLen);
		}
		
		public ChatDataPush getPrivateObject()
		{
			return currentPrivateObject;
		}

		private void setSendBtn()
		{
			if(getContent() == string.Empty)
			{
				GameUtils.DisableButton(sendBtn);
			}
			else
			{
				GameUtils.EnableButton(sendBtn);
			}
		}
		
		private void setInputNum(int currentNum)
		{
			inputNum.text = currentNum + "/" + max_InputNum;
			// The counter turns red once the count reaches the limit; for example, 50 of 50 is red
			// and 49 of 50 is white.
			if(currentNum >= max_InputNum)
			{
				inputNum.color = Color.red;
			}
			else
			{
				inputNum.color = Color.white;
			}
		}
		
		public void backToHome(GameObject gameobject)
		{
			if(uiCamera != null){
				uiCamera.SetActive(true);
			}
			parentContainer.SetActive(false);
		}
		
		public string getContent()
		{
			string value = inputText.value;
			string privateHead = getPrivateHead();
			if(privateHead == null)
				return value;
			if(currentChanel == 4)
			{
				// Replace removes every occurrence of the prefix, not only the leading one.
				value = value.Replace(getPrivateHead(),string.Empty);
			}
			return value;
		}
		
		public void resetContent()
		{
			inputText.value = string.Empty;
			setInputNum(0);
			setPrivateHead();
		}
		
		public void setPrivateSayHead(ChatDataPush chatData)
		{
			currentPrivateObject = chatData;
			setPrivateHead();
		}
		
		public void setPrivateHead()
		{
			if(currentChanel == 4)
			{
				string privateHead = getPrivateHead();
				if(privateHead != null)
				{
					inputText.value = privateHead;
					// Example: a 12-character prefix raises the limit to 62, so the user still has
					// 50 characters after it, and the counter reads 12/62 right after the prefix
					// is written.
					max_InputNum = MAX_INPUTNUM + privateHead.Length;
				}
			}
			else
			{
				max_InputNum = MAX_INPUTNUM;
			}
			inputText.maxChars = max_InputNum;
			onInputFinish(this.gameObject,string.Empty);
		}
		
		private string getPrivateHead()
		{
			if(currentPrivateObject != null)
			{
				return string.Format("[你]对[{0}]说:",currentPrivateObject.from.name);
			}
			return null;
			
		}
	}
