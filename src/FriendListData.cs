/*
 * Friend screen data: friends, given ids and received gifts. The constructor creates each list
 * empty, so callers can add to them without null checks.
 */
using UnityEngine;
using System.Collections.Generic;

public class FriendListData
{
	public FriendListData ()
	{			
		friendList=new List<FriendListItemData>();
		giveList=new List<int>();
		receiveList=new List<ReceiveGift>();
	}

	public List<FriendListItemData> friendList {get;set;}

	public List<int> giveList {get;set;}

	public List<ReceiveGift> receiveList {get;set;}
}
