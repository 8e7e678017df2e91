namespace ConfigConst
{
    /// <summary>
    /// 法宝介绍视图状态: the sutra detail shows the lineup buttons only for the player's own lineup.
    /// </summary>
    public enum SutraDetailViewMode
    {
        BATTLE_ARRAY_BUTTON,
        NO_BUTTON,
    }
}
