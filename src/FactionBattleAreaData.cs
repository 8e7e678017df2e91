/// <summary>
/// Holds one battle area's id, status code, progress and total; progress uses finer units than
/// total.
/// </summary>
public class FactionBattleAreaData
{
	public FactionBattleAreaData ()
	{
	}
	
	//区域id
	public int symbol{get;set;}
	
	//0区域未开启1区域进行中2区域已完成
	public int status{get;set;}
	
	//单位毫升
	public int progress{get;set;}
	
	//单位升
	public int total{get;set;}
	
	
}
