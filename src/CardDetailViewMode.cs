/// <summary>
/// Buttons the card detail view shows: all but equip, none, level-up and evolve only, or equip
/// only.
/// </summary>
public enum CardDetailViewMode
{
    ALL_BUTTON,
    NO_BUTTON,
    NO_CHANGE_CARD_BUTTON,
    EQUIP_BUTTON,
}
