/*
 * Holds a friend's lineup: player info, lineup slots, cards, sutras and pills. The constructor
 * sets the arrays to zero-length via ToArray, so they are empty rather than null, and pills to an
 * empty list.
 */
using UnityEngine;
using System.Collections.Generic;

public class FriendBattleArray
{
	public FriendBattleArray ()
	{			
		player=new Player();
		sutras=new List<Sutra>().ToArray();
		cards=new List<Card>().ToArray();
		pills=new List<PillData>();
		battleArray=new List<BattleArrayItem>().ToArray();
	}

	//阵容玩家信息
	public Player player{get;set;}

	//阵容
	public BattleArrayItem[] battleArray{get;set;}

	//所有卡牌信息
	public Card[] cards{get;set;}

	//所有心法信息
	public Sutra[] sutras{get;set;}

	//拥有丹药信息
	public List<PillData> pills {get;set;}
}
