/// <summary>
/// One friend or pending request. inviterId and inviteeId record who sent the request.
/// </summary>
public class FriendListItemData
{
	public FriendListItemData ()
	{
		friendId=0;
		nickname=string.Empty;
		inviterId=0;
		status=0;
		fightingPower=0;
		level=0;
		online=0;
	}
	/// <summary>
	/// 玩家userId
	/// </summary>
	public int friendId{get;set;}

	/// <summary>
	/// 玩家昵称
	/// </summary>
	public string nickname{get;set;}

	/// <summary>
	/// 邀请者id
	/// </summary>
	public int inviterId{get;set;}
	/// <summary>
	///被邀请者id
	/// </summary>
	public int inviteeId { get; set; }

	/// <summary>
	/// 1申请中2好友
	/// </summary>
	public int status{get;set;}

	/// <summary>
	/// 玩家战力
	/// </summary>
	public int fightingPower{get;set;}

	/// <summary>
	/// 玩家等级
	/// </summary>
	public int level{get;set;}

	/// <summary>
	/// 0玩家离线或不存在 1玩家在线
	/// </summary>
	public int online{get;set;}

	/// <summary>
	/// 返回玩家好友
	/// </summary>
	/// <returns>The friends player identifier.</returns>
	/// <param name="playerId">Player identifier.</param>
	public int getFriendsPlayerId(int playerId)
	{
		if(inviterId==playerId)
			return inviteeId;
		else
			return inviterId;
	}
}
