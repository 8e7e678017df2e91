/*
 * Battle map snapshot for a player: remaining tries, seconds until the next sweep, the next attack
 * bonus and the per-area node list.
 */
using System.Collections.Generic;

public class FactionBattleMapData
{
	public FactionBattleMapData ()
	{
	}
	
	//玩家可挑战次数
	public int leftTimes{get;set;}
	
	//下次扫荡秒数
	public int leftQuickSecond{get;set;}
	
	//下次战斗加成倍数(挑战则加成，秒则不加成)
	public int addAtk{get;set;}
	
	//所有区域的实例
	public List<FactionBattleMapNodeData> instances {get;set;}
}
