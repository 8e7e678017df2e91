/*
 * Send gift result with status and giveList. giveList starts null, and its getter returns the same
 * list instance that was assigned.
 */
using UnityEngine;
using System.Collections.Generic;

public class FriendSendGift
{
	public FriendSendGift ()
	{			
	}

	int _status;
	List<int> _giveList;

	public int status{
		get{ 
			return _status;
		}
		set{ 
			_status = value;
		}
	}

	public List<int> giveList{
		get{ 
			return _giveList;
		}
		set{ 
			_giveList = value;
		}
	}
}
