/*
 * Receives SDK callback messages, dispatches them by type string, and handles only the InitSDK
 * type by logging its code and payload; SetJavaCalss stores the full Java class name in a static
 * field on the base class.
 */
using UnityEngine;

public class KDCallbackMessage : SDKCallbackMessage {

	#region IExcute implementation
	public KDCallbackMessage ()	{	}

	/// <summary>
	/// Any other type, including Login, matches no case and is ignored.
	/// </summary>
	public override void CallbackMsgHandler (string type, int code, LitJson.JsonData data) {
		switch (type) {
			case KDConstants.CALLBACKTYPE_InitSDK: {
				// The payload is cast to string, so InitSDK data is expected to be a JSON string.
				OnInitResult(code, (string)data);
				break;
			}
		}
	}

	public override void SetJavaCalss ()
	{
		//完整的java类名；必填；
		
		SDKCallbackMessage.SDK_JAVA_CLASS = "com.alnovia.testCall.UnityCallGameSDK";
	}
	#endregion

	/// <summary>
	/// Raises the init result event返回callbacktype为 InitSDK 的消息
	/// </summary>
	/// <param name="code">Code.</param>
	/// <param name="data">Data.</param>
	private void OnInitResult(int code,string data){
		Debug.Log(code+"************java call unity3d*************************"+data);
	}
}


public class KDConstants{

	public const string CALLBACKTYPE_InitSDK = "InitSDK"; //SDK初始化回调
	public const string CALLBACKTYPE_Login = "Login";  //SDK登录回调

}
