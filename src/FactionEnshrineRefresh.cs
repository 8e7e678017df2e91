/*
 * Refresh result: status 0 means success, 1 means the limit is reached; also carries the member
 * goods list.
 */
using System.Collections.Generic;

public class FactionEnshrineRefresh
{
	public FactionEnshrineRefresh ()
	{
	}
	
	//帮派成员道具兑换情况
	public List<FactionEnshrinementData> memberGoods {get;set;}
	
	//0成功刷新，1次数已达上限
	public int status {get;set;}
}
