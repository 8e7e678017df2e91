/// <summary>
/// Store platform numbers sent with an SDK login (the PlatformType values).
/// </summary>
public static class LoginConst
{
    /// <summary>
    /// Each value is a compile-time copy of its PlatformType constant, so these can label switch
    /// cases; the SDK login forms in LoginDataReq send the chosen one as text in loginType.
    /// </summary>
    public const int KUGOU = PlatformType.TYPE_KUGOU;
    public const int SDK360 = PlatformType.TYPE_360;
    public const int HUAWEI = PlatformType.TYPE_HUAWEI;
    public const int BAIDU = PlatformType.TYPE_BAIDU;
    public const int DANGLE = PlatformType.TYPE_DANGLE;
    public const int ANZHI = PlatformType.TYPE_ANZHI;
    public const int MUMAYI = PlatformType.TYPE_MUMAYI;
    public const int MEIZU = PlatformType.TYPE_MEIZU;
    public const int SDK4399 = PlatformType.TYPE_4399;
    public const int KUPAI = PlatformType.TYPE_KUPAI;
    public const int LENOVO = PlatformType.TYPE_LENOVO;
    public const int MIGU = PlatformType.TYPE_MIGU;
    public const int KAOPU = PlatformType.TYPE_KAOPU;
    /// <summary>
    /// Fourteen platforms are named here; a platform added to PlatformType has no name in this
    /// class until a constant is added.
    /// </summary>
    public const int KUAIWAN = PlatformType.TYPE_KUAIWAN;
}
