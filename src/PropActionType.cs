/// <summary>
/// Stat that a buff's actionType or a prop's attrKey raises (config database values), numbered like
/// the formation effects (BaseEffect: 0 blood, 1 attack, 2 physical and 3 magic defence). Other
/// values raise none of the lineup stats.
/// </summary>
public enum PropActionType
{
    HPPromotion,
    AtkPromotion,
    PhyDefPromotion,
    MagicDefPromotion,
    critHit,
    opposeCrit,
    critMulti,
}
