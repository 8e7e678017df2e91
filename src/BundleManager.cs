using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Loads art by kind and id. Kind 1 is the card show image (the card's ResourceId); assets come
/// from Resources through ResManager, which prefers an updated asset bundle.
/// </summary>
public class BundleManager
{
    /// <summary>
    /// Assets loaded since the loading screen started (LoginLoadingView resets it).
    /// </summary>
    public static int otherLoadedNum = 0;

    /// <summary>
    /// Downloads in flight; LoginLoadingView drops them when it closes.
    /// </summary>
    public static List<WWW> wwwList = new List<WWW>();

    private static BundleManager instance = null;

    private Dictionary<string, Object> cache = new Dictionary<string, Object>();

    public static BundleManager GetInstance()
    {
        if (instance == null)
        {
            instance = new BundleManager();
        }
        return instance;
    }

    /// <summary>
    /// Loads asset id of the given kind; null for an unknown kind or when neither the id nor the
    /// default id 100 exists. With isCache the asset is kept and later calls return the same object.
    /// </summary>
    public Object LoadAsset(int assetType, int id, bool isCache)
    {
        string key = assetType + "_" + id;
        Object asset = null;
        if (cache.TryGetValue(key, out asset))
        {
            return asset;
        }
        switch (assetType)
        {
            case 1:
                asset = ResManager.LoadRes(TagConst.ResTypeTag.CARD_SHOW, id);
                break;
            default:
                GLogger.LogWarning("BundleManager: unknown asset type " + assetType);
                return null;
        }
        if (asset != null)
        {
            otherLoadedNum++;
            if (isCache)
            {
                cache[key] = asset;
            }
        }
        return asset;
    }
}
