/// <summary>
/// Whose pill slots are shown: the player's own lineup or another player's.
/// </summary>
public enum PillViewMode
{
    MY,
    OTHER,
}
