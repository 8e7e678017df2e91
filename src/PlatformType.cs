/*
 * Integer codes for the login channels. SDKPlatformFactory compares them with
 * GlobalConfig.loginPlatform to pick an adapter.
 */
using UnityEngine;

public class PlatformType
{
	/// <summary>
	/// The codes are not contiguous. 5 is unassigned, the second group runs from 101 to 120, and
	/// the iOS code is 201. TYPE_DY, TYPE_ALY, TYPE_DL, TYPE_KD and TYPE_IOS_XY have no case in the
	/// factory.
	/// </summary>
	public const int TYPE_DY = 1;
	public const int TYPE_ALY = 2;
	public const int TYPE_DL = 3;
	public const int TYPE_UC = 4;
	public const int TYPE_KD = 6;
	public const int TYPE_KUGOU = 101;
	public const int TYPE_360 = 102;
	public const int TYPE_HUAWEI = 103;
	public const int TYPE_WANDOUJIA = 104;
	public const int TYPE_BAIDU = 105;
	public const int TYPE_XIAOMI = 106;
	public const int TYPE_DANGLE = 107;
	public const int TYPE_OPPO = 108;
	public const int TYPE_ANZHI = 109;
	public const int TYPE_MUMAYI = 110;
	public const int TYPE_MEIZU = 111;
	public const int TYPE_4399 = 112;
	public const int TYPE_YINGYONGHUI = 113;
	public const int TYPE_AMIGO = 114;
	public const int TYPE_VIVO = 115;
	public const int TYPE_KUPAI = 116;
	public const int TYPE_LENOVO = 117;
	public const int TYPE_MIGU = 118;
	public const int TYPE_KAOPU = 119;
	public const int TYPE_KUAIWAN = 120;
	public const int TYPE_IOS_XY = 201;
}
