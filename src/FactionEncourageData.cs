/*
 * Result of an encourage request: status code, soul stone and attack bonus values, and a ranking
 * list. The field initializer creates that list empty, so it is non-null before any assignment.
 */
using System.Collections.Generic;

public class FactionEncourageData
{
	public FactionEncourageData ()
	{
	}

	//0鼓舞成功1鼓舞时间已过2鼓舞次数已达上限3没有消耗魂石
	public int status{get;set;}	
	public int soulStone { get; set; }
	public int addAtk { get; set; }
	public List<FactionEncourageRankData> rankingList=new List<FactionEncourageRankData>();
}

public class FactionEncourageRankData {
	public FactionEncourageRankData ()
	{
	}
	
	public string nickname{ get; set; }//玩家昵称
	
	public int count{ get; set; }//鼓舞次数
	
	public int rank{ get; set; }//鼓舞排名
}
