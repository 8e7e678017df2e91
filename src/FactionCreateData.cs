using System;using System.Collections;

/// <summary>
/// Result of creating a guild. Only status 0 gives non-zero ids and amounts.
/// </summary>
public class FactionCreateData
{
	public FactionCreateData ()
	{
	}

	//0创建成功1已经加入了其他帮派，不能创建2玩家灵玉不足3成员已到上线
	public int status{get;set;}

	//帮派id 当status为0时才有，否则为0
	public int factionId { get; set; }

	//魂力   当status为0才有，否则为0
	public int soulPower { get; set; }

	//魂石   当status为0才有，否则为0
	public int soulStone { get; set; }
}
