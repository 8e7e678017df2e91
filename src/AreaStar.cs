/*
 * Holds an area's star reward tiers: a total star count plus three numbered level and gift id
 * pairs.
 */
using UnityEngine;

public class AreaStar:GameData
{
	public AreaStar ()
	{			
 
		
	}
	
	public int areaSymbol {get;set;}
	public int totalStar {get;set;}
	public int level1 {get;set;}
	public int giftId1 {get;set;}
	public int level2 {get;set;}
	public int giftId2 {get;set;}
	public int level3 {get;set;}
	public int giftId3 {get;set;}
	
	public override GameData GetDataType ()
	{
		return new AreaStar();
	}
	
	public override void SetValue (SQLiteQuery qr)
	{
		// Copies all eight integer columns from the cursor's current row. Column names must match
		// the property names exactly.
		this.areaSymbol=GetInteger(qr,"areaSymbol");
		this.totalStar=GetInteger(qr,"totalStar");
		this.level1=GetInteger(qr,"level1");
		this.giftId1=GetInteger(qr,"giftId1");
		this.level2=GetInteger(qr,"level2");
		this.giftId2=GetInteger(qr,"giftId2");
		this.level3=GetInteger(qr,"level3");
		this.giftId3=GetInteger(qr,"giftId3");
	}
}
