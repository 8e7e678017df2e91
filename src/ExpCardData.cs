/// <summary>
/// Experience card in the bag. Its fields are not read by the client.
/// </summary>
public class ExpCardData
{
}
