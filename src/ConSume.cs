/// <summary>
/// What an activity costs. Its fields are not read by the client.
/// </summary>
public class ConSume
{
}
