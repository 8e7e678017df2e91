/// <summary>
/// Home badges set by FusionDataManager, as HomeTipsManager codes: card and sutra fusion share
/// the fusion badge; furnace pieces light the sprite-skill snatch badge.
/// </summary>
public enum eBubbleTips
{
    Fusion = MsgType.FUSION_TYPE,
    Furance = MsgType.SPRITE_SNATCH_TYPE,
}
