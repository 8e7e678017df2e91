/// <summary>
/// Mini-game state codes: NEW 1, DOING 2, FINISH 3, DESTORY 4.
/// </summary>
public class SmallGameStatus
{
	public SmallGameStatus ()
	{
	}
	
	public static int NEW=1;
	public static int DOING=2;
	public static int FINISH=3;
	public static int DESTORY=4;
}
