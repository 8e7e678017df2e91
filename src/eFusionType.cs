/// <summary>
/// Fusion.type in the config database: what the pieces fuse into.
/// </summary>
public enum eFusionType
{
    Card = 1,
    Sutra = 2,
    Furnace = 3,
}
