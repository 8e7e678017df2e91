/// <summary>
/// One fighting power ranking row. mailId 0 means no ranking reward, and any other value identifies
/// one.
/// </summary>
public class FightingCapacityPlayer
{
	public FightingCapacityPlayer ()
	{
	}
	
	//玩家id
	public int playerId{get;set;}
	
	//玩家昵称
	public string nickname{get;set;}
	
	//玩家等级
	public int level{get;set;}
	
	//玩家战力
	public int fightingPower{get;set;}
	
	//战力排名
	public int fightingOrder{get;set;}
	
	//战力奖励标识Id,0表示没有战力奖励
	public int mailId{get;set;}
}
