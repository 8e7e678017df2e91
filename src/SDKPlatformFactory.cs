/*
 * Singleton MonoBehaviour that picks the channel adapter from GlobalConfig.loginPlatform. It adds
 * that adapter as a component on its own GameObject and caches it. GetInstance returns null until
 * Awake has run. After a match, later changes to loginPlatform are ignored because the cached
 * adapter is returned.
 */
using UnityEngine;

public class SDKPlatformFactory :MonoBehaviour
{
	/// <summary>
	/// Set on the first matching call and never replaced afterwards.
	/// </summary>
	private BaseSDKPlatform sdk;
	private static SDKPlatformFactory instance = null;

	void Awake()
	{
		// If several factories exist, the one that woke last becomes the instance.
		instance = this;
	}

	public static SDKPlatformFactory GetInstance()
	{
		return instance;
	}

	public BaseSDKPlatform GetSDKPlatform()
	{
		if(sdk != null)
		{
			return sdk;
		}

		// For example, loginPlatform 108 adds SDKOppoPlatform. Codes without a case, such as 1 or
		// 201, leave sdk null.
		switch(GlobalConfig.loginPlatform)
		{
		case PlatformType.TYPE_UC:
		{
			sdk= gameObject.AddComponent<UCSDKPlatform>();
			break;
		}
		case PlatformType.TYPE_KUGOU:
		{
			sdk= gameObject.AddComponent<KuGouSDKPlatform>();
			break;
		}
		case PlatformType.TYPE_360:
		{
			sdk= gameObject.AddComponent<SDK360Platform>();
			break;
		}
		case PlatformType.TYPE_HUAWEI:
		{
			sdk= gameObject.AddComponent<HuaWeiSDKPlatform>();
			break;
		}
		case PlatformType.TYPE_WANDOUJIA:
		{
			sdk= gameObject.AddComponent<WanDouJiaSDKPlatform>();
			break;
		}
		case PlatformType.TYPE_BAIDU:
		{
			sdk= gameObject.AddComponent<BaiDuSDKPlatform>();
			break;
		}
		case PlatformType.TYPE_XIAOMI:
		{
			sdk= gameObject.AddComponent<XiaoMiSDKPlatform>();
			break;
		}
		case PlatformType.TYPE_DANGLE:
		{
			sdk= gameObject.AddComponent<DangLeSDKPlatform>();
			break;
		}
		case PlatformType.TYPE_OPPO:
		{
			sdk= gameObject.AddComponent<SDKOppoPlatform>();
			break;
		}
		case PlatformType.TYPE_ANZHI:
		{
			sdk= gameObject.AddComponent<AnZhiSDKPlatform>();
			break;
		}
		case PlatformType.TYPE_MUMAYI:
		{
			sdk= gameObject.AddComponent<MuMayiSDKPlatform>();
			break;
		}
		case PlatformType.TYPE_MEIZU:
		{
			sdk= gameObject.AddComponent<MeiZuSDKPlatform>();
			break;
		}
		case PlatformType.TYPE_4399:
		{
			sdk= gameObject.AddComponent<SDK4399Platform>();
			break;
		}
		case PlatformType.TYPE_YINGYONGHUI:
		{
			sdk= gameObject.AddComponent<YingYongHuiSDKPlatform>();
			break;
		}
		case PlatformType.TYPE_AMIGO:
		{
			sdk= gameObject.AddComponent<SDKAmigoPlatform>();
			break;
		}
		case PlatformType.TYPE_VIVO:
		{
			sdk= gameObject.AddComponent<VivoSDKPlatform>();
			break;
		}
		case PlatformType.TYPE_KUPAI:
		{
			sdk= gameObject.AddComponent<KuPaiSDKPlatform>();
			break;
		}
		case PlatformType.TYPE_LENOVO:
		{
			sdk= gameObject.AddComponent<LenovoSDKPlatform>();
			break;
		}
		case PlatformType.TYPE_MIGU:
		{
			sdk= gameObject.AddComponent<MiGuSDKPlatform>();
			break;
		}
		case PlatformType.TYPE_KAOPU:
		{
			sdk= gameObject.AddComponent<KaoPuSDKPlatform>();
			break;
		}
		case PlatformType.TYPE_KUAIWAN:
		{
			sdk= gameObject.AddComponent<KuaiWanSDKPlatform>();
			break;
		}
		// Nothing is cached for an unmatched code, so each later call checks loginPlatform again.
		default:
		{
			break;
		}	
		}

		return sdk;
	}
}
