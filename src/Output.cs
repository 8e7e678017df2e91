/// <summary>
/// What an activity gives. Its fields are not read by the client.
/// </summary>
public class Output
{
}
