/// <summary>
/// Reply to logic.banHandler.recoverBan. Its fields are not read by the client.
/// </summary>
public class GiftStatusData
{
}
