    /// <summary>
    /// Mini game ids used to pick a game's data and map rows.
    /// </summary>
    public class SmallGameType
    {
        public const int FuWen =2;
        public const int WuXing=1;
    }
