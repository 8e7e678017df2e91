/*
 * Faction entry shown in an invite list. FactionInviteCompare orders these by level, memberNum and
 * createTime. The constructor creates an empty build list, and createTime must hold parseable date
 * text for that comparer.
 */
using System.Collections.Generic;

public class FactionInviteData
{
	public FactionInviteData ()
	{			
 		build=new List<int>();
	}		

	public int factionMemberId{get;set;}

	public int factionId {get;set;}
	
	public int level {get;set;}

	public string name {get;set;}

	public int construction {get;set;}

	public int memberNum {get;set;}

	public int totalNum {get;set;}

	public string playerName {get;set;}

	public int playerLevel {get;set;}

	public string createTime {get;set;}

	public int status {get;set;}

	public int presidentId {get;set;}

	public List<int> build {get;set;}

	public string notice {get;set;}
}
