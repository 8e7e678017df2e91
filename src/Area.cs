/*
 * Holds an area's identity, order, attack progress code and story plot steps; plot stays null
 * until assigned.
 */
using System.Collections.Generic;

public class Area
{
	public Area ()
	{
	}
		
	public int symbol{ get; set;}
	public string name{ get; set; }
	public int openAI{ get; set; }
	public int sequence{ get; set; }
	
	//0正在攻打封印石,1攻打下一个区域没有完成,2再次攻打封印石,3提示再次攻打封印石成功并弹出新区域,4完成整个攻打进程
	public int status{ get; set; }
	public int plotAI{ get; set; }
	public List<StoryItem> plot{ get; set; }
}
