/// <summary>
/// Tracks one map area's cleared progress against its total, with a four-value status code.
/// </summary>
public class FactionBattleMapNodeData
{
	public FactionBattleMapNodeData ()
	{
	}
	
	//地图区域
	public int symbol{get;set;}
	
	//已清理进度
	public int progress{get;set;}
	
	//0区域没开启1区域等待攻打2区域进行中3区域已结束
	public int status{get;set;}
	
	//区域总进度
	public int totalProgress{get;set;}
}
