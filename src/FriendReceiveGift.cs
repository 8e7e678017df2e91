/*
 * Result of receiving a gift: a status code and remaining DP, each stored in a backing-field
 * property.
 */
using UnityEngine;

public class FriendReceiveGift
{
	public FriendReceiveGift ()
	{			
	}

	int _status;
	int _remainderDP;

	public int status{
		get{ 
			return _status;
		}
		set{ 
			_status = value;
		}
	}

	public int remainderDP{
		get{ 
			return _remainderDP;
		}
		set{ 
			_remainderDP = value;
		}
	}
}
