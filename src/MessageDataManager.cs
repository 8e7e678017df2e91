/*
 * Holds the player's mail list and keeps the MESSAGE_TYPE home tip in step with it. Server pushes
 * registered by messagePushData append one message and light the tip; setMessageList replaces the
 * whole list and sets the tip from isNewMessage.
 */
using UnityEngine;
using System.Collections.Generic;

public class MessageDataManager {
    public static MessageDataManager instance = null;
    public List<Messages> MessageList = new List<Messages>();
	public static MessageDataManager GetInstance()
	{
		if(instance == null)
		{
			instance = new MessageDataManager();
		}    
		return instance;
	}
    public void messagePushData()
    {
        MessageDataReq.GetInstance().messageReceiveMsg(receiveMessageInfo);
    }
    private void receiveMessageInfo(EventBase eb)
    {
        var data = eb.eventValue;
        if (data != null)
        {

            CommonResult<Messages> retResult = (CommonResult<Messages>)data;
            GLogger.Log("=============receiveMessage=======" + retResult.data);
            // An appended message always lights the tip, whatever its status.
            MessageList.Add(retResult.data);
            HomeTipsManager.GetInstance().SetHasNewMsgFlag(MsgType.MESSAGE_TYPE, true);
        }
    }
    public void setMessageList(List<Messages> list)
    {

        if (list == null)
        {
            list = new List<Messages>();
        }

        // A null list becomes an empty one, which clears the tip.
        MessageList = list;
        HomeTipsManager.GetInstance().SetHasNewMsgFlag(MsgType.MESSAGE_TYPE, isNewMessage());
    }

    public Messages getMessageByID(int _mailId)
    {
        for (int i = 0; i < MessageList.Count; i++)
        {
            if (MessageList[i].mailId == _mailId)
            {
                return MessageList[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Replaces the entry with the same mailId; a message whose id is not in the list is dropped.
    /// </summary>
    public void setMessage(Messages msg)
    {
        for (int i = 0; i < MessageList.Count; i++)
        {
            if (msg.mailId == MessageList[i].mailId)
            {
                MessageList[i] = msg;
                return;
            }
        }
    }
    /// <summary>
    /// Returns the live list, so changes made by the caller are seen here.
    /// </summary>
    public List<Messages> getMessageList()
    {

        return MessageList;
    }

    public bool isNewMessage()
    {
        for (int i = 0; i < MessageList.Count; i++)
        {
            if (MessageList[i].status == 0)
            {
                return true;
            }
        }
        return false;
    }
}
