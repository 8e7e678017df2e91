/// <summary>
/// Card carried by an attack target. Its fields are not read by the client.
/// </summary>
public class BattleCard
{
}
