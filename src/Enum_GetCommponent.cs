/// <summary>
/// Index of each PackageIcon widget in its GetCommponent lists, in the order PackageIcon binds
/// them. backgroundEmptyGrid and backgroundLockedGrid index defaultGameObject directly.
/// </summary>
public enum Enum_GetCommponent
{
    border = 0,
    border2 = 1,
    battleTag = 2,
    professionBoard = 3,
    professionIcon = 4,
    grayGb = 5,
    level = 6,
    countLabel = 7,
    cardImg = 8,
    lightImg = 9,
    cardName = 10,
    sutraLevel = 11,
    boardSutraLevel = 12,
    backgroundEmptyGrid = 13,
    backgroundLockedGrid = 14,
}
