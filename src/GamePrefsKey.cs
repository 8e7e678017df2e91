/// <summary>游戏玩家相关配置key</summary>
public class GamePrefsKey
{
    /// <summary>战斗倍速</summary>
    public static string BattleSpeed = "battleSpeed";

    /// <summary>关卡设置倍速</summary>
    public static string LevelSetSpeed = "levelSeed";
}
