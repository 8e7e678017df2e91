/// <summary>
/// Runtime state of one stage node on the area map. The meanings of the codes are listed next to
/// each field.
/// </summary>
public class NodeMapData
{
	public NodeMapData ()
	{
	}
	
	public int symbol{ get; set; }
	public string name{ get; set; }
	public int bgSymbol{ get; set; }
	
	// resourceId是关卡的icon，因为暂时没有处理，  已经弃用
	public int resourceId{ get; set; }
	public int single{ get;set;}
	public int status{ get; set; }
	public int times{ get; set; }
	public int battleTimes { get;set;}
	public int consumeDP{ get; set;}
	public int sequence{ get; set; }
	public int openAI{ get; set; }
	public int pressAI{ get; set; }
	public int startAI{ get; set; }
	public int overAI{ get; set; }
	public int plotAI{ get; set; }
	
	/// <summary>
	/// 最小等级
	/// </summary>
	public int minLevel{ get; set; }
	
	/// <summary>
	/// 奖励掉落
	/// </summary>
	public FightActictyProduct output{get;set;}
	
	/// <summary>
	/// 所在大关id
	/// </summary>
	public int areaSymbol{get;set;}
	
	/// <summary>
	/// 重置消费魂石次数
	/// </summary>
	public int resetTimes{get;set;}
	
	/// <summary>
	/// 0表示自己未挑战，1表示自己所在地区最新关卡第一次开启，2表示自己挑战过1星（剩余次数大于1）
	/// </summary>
	public int star{get;set;}//这个字段之前叫剩余次数
	
	/// <summary>
	/// 1表示普通关卡，2表示小轮回结束关，3表示小轮回结束关,4开启星级活动关卡，5开启小游戏活动，6结果挑战关
	/// </summary>
	public int type{get;set;}
}
