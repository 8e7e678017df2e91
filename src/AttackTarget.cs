/// <summary>
/// Stores the outcome of an attack on one unit, found by camp, slot and index. It holds energy and
/// blood, miss and crit flags stored as ints, buff arrays for target and attacker, drop id arrays,
/// reward amounts, and extra attack and heal values. It only stores values and computes none of
/// them.
/// </summary>
public class AttackTarget
{
    public int camp
    {
        get;
        set;
    }

    public int slot
    {
        get;
        set;
    }

    public int index
    {
        get;
        set;
    }

    public int energy
    {
        get;
        set;
    }

    public int blood
    {
        get;
        set;
    }

    public int isMiss
    {
        get;
        set;
    }

    public int isCrit
    {
        get;
        set;
    }

    public BuffAttack[] buffs
    {
        get;
        set;
    }

    public BuffAttack[] attackerBuffs
    {
        get;
        set;
    }

    public int surplusBlood
    {
        get;
        set;
    }

    public int bloodChange
    {
        get;
        set;
    }

    public int[] dropCards
    {
        get;
        set;
    }

    public int[] dropSutras
    {
        get;
        set;
    }

    public int[] dropProps
    {
        get;
        set;
    }

    public int[] dropFusions
    {
        get;
        set;
    }

    public int soulStone
    {
        get;
        set;
    }

    public int soulPower
    {
        get;
        set;
    }

    public int exp
    {
        get;
        set;
    }

    public BattleCard battleCard
    {
        get;
        set;
    }

    public int directATK
    {
        get;
        set;
    }

    public int additionalATK
    {
        get;
        set;
    }

    public int additionalHeal
    {
        get;
        set;
    }

	public int heal2Self { get; set; }

    public AttackTarget()
    {
    }

    /// <summary>
    /// Fills only the position and the two blood values. All other ints stay 0, and the arrays and
    /// battleCard stay null, so readers must null-check them. The chained parameterless constructor
    /// does nothing.
    /// </summary>
    public AttackTarget(int camp, int slot, int index, int bloodChange, int surplusBlood) : this()
    {
        this.camp = camp;
        this.slot = slot;
        this.index = index;
        this.bloodChange = bloodChange;
        this.surplusBlood = surplusBlood;
    }
}
