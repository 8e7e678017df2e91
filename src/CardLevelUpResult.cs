/*
 * Plain holders for a level-up response: CardLevelUpResult pairs an int status with a payload
 * carrying a Card plus soulPower and fightingPower; unlike the GameData rows, nothing here reads
 * from a query.
 */
using UnityEngine;
using SimpleJson;
using System;


/// <summary>
/// 卡牌升级返回结果
/// </summary>
public class CardLevelUpResultData : System.Object
{
    public CardLevelUpResultData()
    {
    }

    public Card cardInfo { get; set; }
    public int soulPower { get; set; }
    public int fightingPower { get; set; }
}
public class CardLevelUpResult : System.Object
{
    public CardLevelUpResult()
    {
    }

    public int status { get; set; }
    public CardLevelUpResultData backObj { get; set; }
}
