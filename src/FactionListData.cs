/*
 * Faction list row ordered by FactionListCompare through level, memberNum and createTime. The
 * constructor creates an empty build list, and createTime must be parseable date text for that
 * comparer.
 */
using UnityEngine;
using System.Collections.Generic;

public class FactionListData
{
 	public FactionListData ()
	{			
 		build=new List<int>();
	}
 

	public int factionId {get;set;}

	public int level {get;set;}

	public string name {get;set;}//帮派名

	public int construction {get;set;}//帮派建设度

	public int memberNum {get;set;}

	public int totalNum {get;set;}

	public string playerName {get;set;}//会长名称

	public int playerLevel {get;set;}//会长等级

	public string createTime {get;set;}

	public int status {get;set;}
	
	public int presidentId {get;set;}

	public List<int> build {get;set;}//帮派本级和各项设施等级

	public string notice {get;set;}//宣言
}
