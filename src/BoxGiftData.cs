/// <summary>
/// Gift box given on a level-up after a battle. Its fields are not read by the client.
/// </summary>
public class BoxGiftData
{
}
