using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Resources the update step brought down, held in memory: the packed config database
/// (dbCompressBytes, unpacked by SQLiteDataInit), the unpacked one (dbBytes) and new prefabs that
/// arrived as asset bundles.
/// </summary>
public class LocalResourceManager
{
    private static LocalResourceManager instance = null;

    public static LocalResourceManager GetInstance()
    {
        if (instance == null)
        {
            instance = new LocalResourceManager();
        }
        return instance;
    }

    /// <summary>
    /// The packed database as downloaded: 13-byte LZMA header, then the data.
    /// </summary>
    public byte[] dbCompressBytes;

    /// <summary>
    /// The unpacked database; SQLiteDataInit writes it out and sets it back to null.
    /// </summary>
    public byte[] dbBytes;

    /// <summary>
    /// Asset bundles of updated prefabs by prefab name, as the update step loads them.
    /// </summary>
    public Dictionary<string, AssetBundle> newPrefabs = new Dictionary<string, AssetBundle>();

    /// <summary>
    /// The bundle holding the updated prefab of this name, or null when the prefab is only in
    /// Resources.
    /// </summary>
    public AssetBundle HasInNewPrefab(string prefabName)
    {
        AssetBundle bundle = null;
        if (prefabName != null && newPrefabs.TryGetValue(prefabName, out bundle))
        {
            return bundle;
        }
        return null;
    }
}
