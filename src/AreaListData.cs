/*
 * Holds one area's list entry as integers plus its name. status, openGame and minGameStatus take
 * the small codes noted on them, and giftRecord packs one gift-claim flag per bit.
 */
using UnityEngine;

public class AreaListData
{
	public AreaListData ()
	{
	}
	
	public int symbol{ get; set;}
	public string name{ get; set; }
	public int openAI{ get; set; }
	public int enterAI{ get; set; }
	public int plotAI{ get; set; }
	
	public int sequence{ get; set; }
	
	//1未开启,2传送门开启,3已通过
	public int status{ get; set; }
	
	//0未开启关卡,1开启挑战关卡,2开启扫荡关卡
	public int openGame{ get; set; }
	
	//0未开启关卡,，1热血，2迅速，3魔王,4神凡
	public int minGameStatus{ get; set; }
	
	//>0:表示此活动，只针对此区域（此区域的下一个区域需要此活动才会开启）<=0：没有此活动
	public int activityId {get;set;}
	
	//1：map中关卡显示红色标记
	public int mark{ get; set; }
	
	//当前区域总星数
	public int totalStar{ get; set; }
	
	//领取礼包状态，按位
	public int giftRecord{get;set;}
}
