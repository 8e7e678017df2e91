/// <summary>
/// Result of a map reset request: outcome code and activity state.
/// </summary>
public class FactionBattleMapResetData
{
	public FactionBattleMapResetData ()
	{
	}
	
	//0重置成功1建设度不足2今日战斗次数未消耗完
	public int status{get;set;}
	
	//帮战场活动是否已开启（0未开启,1开启,3帮战场大BOSS活动进行中）
	public int activeCount{get;set;}
}
