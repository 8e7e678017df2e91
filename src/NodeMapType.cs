/*
 * Holds integer codes for map node types and node statuses as mutable static fields; the codes
 * skip values, such as type 2 and status 4.
 */
using UnityEngine;

public class NodeMapType  
{
	public static int normal = 1;			//普通副本
	public static int jingying = 3;			//精英副本
	public static int mitian = 4;			//觅天条
	public static int wanshou = 5;			//万兽岭
	public static int penglai = 6;			//蓬莱阵
	public static int tiandi =7;			//天帝塔
	
}

public class MapNodeStatus
{
	public static int NOT_OPEN = 0;
	public static int NEWOPEN = 1;
	public static int FIGHTING = 3;
	public static int FINISH = 5;
}
