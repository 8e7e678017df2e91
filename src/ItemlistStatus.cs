/// <summary>
/// Item list state codes NEW 1, DOING 3 and FINISH 5; the values are not consecutive.
/// </summary>
public class ItemlistStatus
{
	public ItemlistStatus ()
	{
	}
	
	public static int NEW=1;
	public static int DOING=3;
	public static int FINISH=5;
}
