/// <summary>
/// A soul stone amount paired with a battle times count.
/// </summary>
public class ResetBattleTimes
{
    public int soulStone { get; set; }
    public int battleTimes { get; set; }
}
