/// <summary>
/// Story trigger points numbered 1 to 7, running from AREA_OPEN through NODE_OVER to PRE_ATK.
/// </summary>
public class StoryStatus
{
	public StoryStatus ()
	{
	}
	
	public static int AREA_OPEN=1;
	public static int AREA_ENTER=2;
	public static int NODE_OPEN=3;
	public static int NODE_ENTER=4;
	public static int NODE_START=5;
	public static int NODE_OVER=6;
	public static int PRE_ATK=7;
}
