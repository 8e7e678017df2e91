/*
 * The constructor creates instances empty. finishDate defaults to DateTime.MinValue, and the name
 * fields stay null until assigned.
 */
using System;
using System.Collections.Generic;

public class FactionMapPassListData
{
	public FactionMapPassListData ()
	{
		instances=new List<FactionMapPassData>();
	}
	
	public string factionName {get;set;}
	
	public int level {get;set;}
	
	public DateTime finishDate {get;set;}
	
	public List<FactionMapPassData> instances {get;set;}
	
	public string leaderName {get;set;}
}
