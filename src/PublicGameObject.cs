/*
 * Keeps process-wide setup on one object whose GameObject is published in the static
 * publicGameObj, which ConfirmWindow uses as its popup parent. Start keeps the screen awake,
 * registers reduceTime with TimeManager and polls time notifications every 60 s, starting after 1
 * s. Update handles the Android back key.
 */
using UnityEngine;

public class PublicGameObject:MonoBehaviour {
		public static GameObject publicGameObj = null;
		public GameObject platform;
		private void Awake()
		{
			Application.runInBackground = false;
			publicGameObj = this.gameObject;
		}
		
		private void Start()
		{
			Screen.sleepTimeout = SleepTimeout.NeverSleep;
			GLogger.Log(Application.dataPath+"   data path");
			GLogger.Log(Application.persistentDataPath+"   persistentDataPath");
			// panel提醒，1s一次，统计时间
			TimeManager.GetInstance().AddEvent(reduceTime, 1, 0, -1);
			
			InvokeRepeating("dealTimeNotification", 1, 60);
		}
		
		private void Update(){
			// On Android the back key maps to KeyCode.Escape. The SDK's exit flow is used when a
			// platform exists; otherwise a confirm dialog appears, and its callback quits only on
			// confirm.
			if(Application.platform == RuntimePlatform.Android && Input.GetKeyUp(KeyCode.Escape)){
				BaseSDKPlatform sidk = SDKPlatformFactory.GetInstance().GetSDKPlatform();
				if(sidk != null){
					sidk.ExitGame();
				}else{
					AlertConfirmController.GetInstance().pushAlertMsg("是否退出游戏！",quiteGame,null);
				}
			}
		}
		
		private void quiteGame(bool flag){
			if(flag){
				Application.Quit();
			}
		}

		private void reduceTime()
		{
			PlayerDataManager.GetInstance().renderReduceTime();
			PlayerDataManager.GetInstance().ReduceFreeCardLeftTime();
		}
		public void dealTimeNotification()
		{
			TimeNotification.GetInstance().dealTime();
		}
		
		public static void Remove()
		{
			GameObject.Destroy(publicGameObj);
		}
	}
