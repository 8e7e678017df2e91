/*
 * Logs an incoming share result, then requests the share result for the current player's id, with
 * shareResultCallBack handling the reply.
 */
using UnityEngine;

public class shareResult : MonoBehaviour {

		// Use this for initialization
    public shareResult()
    {
	}
	public void allShareResults(string s){//success


		GLogger.Log ("sharesuess==========="+"alnovia"+s);
        NetManager.TaskDataReq.GetInstance().GetShareResult(PlayerDataManager.GetInstance().GetPlayerInfo().playerId, new EventDispatcher.EventCallback(shareResultCallBack));//分享;
	}

    /// <summary>
    /// Only logs; the event contents are not read.
    /// </summary>
    private void shareResultCallBack(EventBase eb)
    {
        GLogger.Log("share success in u3d !");
    }
	
}
