/// <summary>
/// 游戏数据类
/// </summary>
public class Common
{
    /// <summary>
    /// Placeholder type with no fields; game rows derive from GameData instead.
    /// </summary>
    public Common()
    {
    }
}
