/// <summary>
/// Integer codes for area plot steps: OPEN is 1, ENTER is 2.
/// </summary>
public class AreaPlotStatus
{
	public AreaPlotStatus ()
	{
	}
	
	public static int OPEN=1;
	public static int ENTER=2;
}
