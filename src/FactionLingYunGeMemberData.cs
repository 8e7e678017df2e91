using UnityEngine;

/// <summary>
/// A member row in the member list.
/// </summary>
public class FactionLingYunGeMemberData {
	public FactionLingYunGeMemberData ()
	{
	}
  

	public int factionMemberId{get;set;}//主键

	public int playerId{get;set;}//玩家id

	public int fightingPower{get;set;}//战力

	public int contribute{ get; set; }//帮贡

	public int role{ get; set; }//角色

	public string playerName {get;set;}//玩家昵称

	public int playerLevel {get;set;}//玩家等级

	public string time {get;set;}//上一次任免时间
	public int online { get; set; }//0表示离线，1表示在线
}
