/// <summary>
/// One attack in a battle round. Its fields are not read by the client.
/// </summary>
public class Attack
{
}
