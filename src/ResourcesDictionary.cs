using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Lookup tables for resources. qualityColor maps a quality tier from GameUtils.getQuality to the
/// colour its name is shown in (1 白 2 绿 3 蓝 4 紫 5 橙 6 红 7 金); ResManager.GetQualityColor
/// falls back to white for a tier missing here.
/// </summary>
public class ResourcesDictionary
{
    public static Dictionary<int, Color> qualityColor = new Dictionary<int, Color>()
    {
        { 1, new Color(1f, 1f, 1f, 1f) },                           //白
        { 2, new Color(0f, 255f / 255f, 78f / 255f, 1f) },          //绿 00ff4e
        { 3, new Color(0f, 192f / 255f, 255f / 255f, 1f) },         //蓝 00c0ff
        { 4, new Color(255f / 255f, 138f / 255f, 232f / 255f, 1f) },//紫 ff8ae8
        { 5, new Color(238f / 255f, 130f / 255f, 0f, 1f) },         //橙 ee8200
        { 6, new Color(248f / 255f, 59f / 255f, 29f / 255f, 1f) },  //红 f83b1d
        { 7, new Color(254f / 255f, 227f / 255f, 0f, 1f) },         //金 fee300
    };
}
