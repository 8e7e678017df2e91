using System.Collections.Generic;

/// <summary>
/// Details of a stage once it is entered. type decides which screen opens next.
/// </summary>
public class PressInstanceData
{
	public PressInstanceData ()
	{
	}
	
	public int symbol{ get; set; }
	
	/// <summary>
	/// 关卡的名称
	/// </summary>
	public string name{ get; set; }
	
	
	/// <summary>
	/// 负责跳转到相应的界面，0怪物波次（默认），1区域小游戏活动，2商店兑换活动,3仙侠进阶活动,4城主小游戏活动,5新区收集活动，6宝箱活动
	/// </summary>
	public int type{ get;set;}
	
	/// <summary>
	/// 0普通关卡，1结果蜃楼
	/// </summary>
	public int single{get; set;}
	
	/// <summary>
	/// 1:地图关卡中心的红色标记,2:普通关卡显示黄色底纹也不会消耗精力，只有结果挑战才会消耗精力
	/// </summary>
	public int mark{ get; set; }
	
	/// <summary>
	/// 等级
	/// </summary>
	public int level{ get; set; }
	
	/// <summary>
	/// int型，代表小怪总共可挑战的次数
	/// </summary>
	public int times{ get; set; }
	
	/// <summary>
	/// 挑战此关卡消耗的体力
	/// </summary>
	public int consumeDP{ get; set; }
	
	/// <summary>
	/// 怪物波次
	/// </summary>
	public List<DuplicateMonsterData> monsterGroups{ get; set; }

	/// <summary>
	/// （新区小活动，城主小活动，神器活动）  标记未领取的，0表示显示，1表示不显示
	/// </summary>
	public int statues {get;set;}
	
}
