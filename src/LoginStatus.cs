/// <summary>
/// Login-control push: code 200 means the account has logged in elsewhere. Only the code is read.
/// </summary>
public class LoginStatus
{
}
