/// <summary>
/// Shared enums: sound effects and the login platform numbers (the PlatformType values).
/// </summary>
public static class GlobalData
{
    public enum EffectAudioType
    {
        ExitGameBtn = 1,
    }

    /// <summary>Platform number sent with an SDK login.</summary>
    public enum LoginInt
    {
        Login_UC = PlatformType.TYPE_UC,
        Login_WanDouJia = PlatformType.TYPE_WANDOUJIA,
        Login_XiaoMi = PlatformType.TYPE_XIAOMI,
        Login_OPPO = PlatformType.TYPE_OPPO,
        Login_YingYongHui = PlatformType.TYPE_YINGYONGHUI,
        Login_Amigo = PlatformType.TYPE_AMIGO,
        Login_VIVO = PlatformType.TYPE_VIVO,
        Login_IosXY = PlatformType.TYPE_IOS_XY,
    }

    /// <summary>
    /// GlobalConfig.loginPlatform values set outside the SDK factory. DCN logs in with account and
    /// password, so it must stay at 5 or below (5 is free in PlatformType).
    /// </summary>
    public enum LoginPlatform
    {
        DCN = 5,
    }
}
