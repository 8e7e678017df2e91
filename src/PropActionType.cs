/// <summary>
/// Stat that a buff's actionType or a prop's attrKey raises (config database values). Other
/// values raise none of the lineup stats.
/// </summary>
public enum PropActionType
{
    HPPromotion = 1,
    AtkPromotion = 2,
    PhyDefPromotion = 3,
    MagicDefPromotion = 4,
    critHit = 5,
    opposeCrit = 6,
    critMulti = 7,
}
