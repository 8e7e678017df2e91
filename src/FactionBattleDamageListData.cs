/*
 * Holds two damage rankings, overall and single-area; both lists stay null until assigned.
 */
using System.Collections.Generic;

public class FactionBattleDamageListData
{
	public FactionBattleDamageListData ()
	{
	}
	
	//总伤害排行榜
	public List<FactionBattleDamageData> totalRankingList {get;set;}
	
	//单区域伤害排行榜
	public List<FactionBattleDamageData> singleRankingList {get;set;}
}
