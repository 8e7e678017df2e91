/*
 * Faction home snapshot. The constructor creates an empty build list, while name, createTime,
 * notice and nickname stay null and numbers stay zero until assigned. createTime is kept as text.
 */
using UnityEngine;
using System.Collections.Generic;

public class FactionHomeData
{
 	public FactionHomeData ()
	{			
 		build=new List<int>();
	}

	public int factionId {get;set;}

	public int level {get;set;}

	public string name {get;set;}

	public int construction {get;set;}

	public int memberNum {get;set;}

	public int totalNum {get;set;}

	public string createTime {get;set;}

	public int status {get;set;}//传送门是否开启

	public int leaderId {get;set;}	

	public List<int> build {get;set;}
	
	public string notice {get;set;}

	public string nickname{get;set;}

	public int activeCount {get;set;}//帮派战场
}
