/*
 * One received gift entry: the sending friend's id and a status code.
 */
using UnityEngine;

public class ReceiveGift
{
	public ReceiveGift ()
	{			
	}

	int _friendId;
	int _status;

	public int friendId{
		get{ 
			return _friendId;
		}
		set{ 
			_friendId = value;
		}
	}

	public int status{
		get{ 
			return _status;
		}
		set{ 
			_status = value;
		}
	}
}
