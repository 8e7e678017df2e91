/*
 * The constructor creates both the factions list and the id list empty, so neither starts null.
 */
using System.Collections.Generic;

public class FactionListItemData
{
	public FactionListItemData ()
	{
		factions=new List<FactionListData>();
		factionIdArray=new List<int>();
	}
	
	public List<FactionListData> factions {get;set;}
	
	public List<int> factionIdArray {get;set;}
}
