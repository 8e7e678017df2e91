/// <summary>
/// Integer mode codes: 1 is login and 2 is register.
/// </summary>
public class LoginType
{
	public const int login = 1;

	public const int register = 2;
}
