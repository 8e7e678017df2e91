/*
 * Holds one row of faction building upgrade rules: level, construction cost, member count and
 * goods count.
 */
using UnityEngine;

public class FactionRuleData: GameData
{
	public FactionRuleData ()
	{			
 
	}

	public int factionRuleId {get;set;}//建筑主键

	public int level {get;set;}	//建筑等级，

	public int construction {get;set;}//建筑升级消耗建设度

	public int memberNum {get;set;}//分堂等级帮派人数（当factionId==2时）

	public int goodsCount { get; set; }//商店等级拥有的道具数量（当factionId==3时）

	public override GameData GetDataType ()
	{
		return new FactionRuleData();
	}

	public override void SetValue (SQLiteQuery qr)
	{
		// Copies five integer columns of the cursor's current row by name. A building row may not
		// use memberNum or goodsCount, and those are still read.
		factionRuleId=GetInteger(qr,"factionRuleId");
		level=GetInteger(qr,"level");
		construction=GetInteger(qr,"construction");
		memberNum=GetInteger(qr,"memberNum");
		goodsCount=GetInteger(qr,"goodsCount");
	}
}
