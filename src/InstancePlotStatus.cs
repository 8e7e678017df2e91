/// <summary>
/// Plot trigger points within a stage, numbered 1 to 4 in the order they happen.
/// </summary>
public class InstancePlotStatus
{
	/// <summary>
	/// 进入区域
	/// </summary>
	public static int OPEN=1;
	/// <summary>
	/// 进入关卡
	/// </summary>
	public static int PRESS=2;
	/// <summary>
	/// 进入战斗 
	/// </summary>
	public static int START=3;
	/// <summary>
	/// 进入战斗结束 
	/// </summary>
	public static int OVER=4;

}
