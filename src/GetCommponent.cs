using UnityEngine;

/// <summary>
/// Holds a prefab's widget objects in a fixed order so views (PackageIcon, CardShowView) can bind
/// them by index instead of by inspector field; PackageIcon indexes with Enum_GetCommponent.
/// </summary>
public class GetCommponent : MonoBehaviour
{
    public GameObject[] defaultGameObject;

    /// <summary>
    /// The object at index itself when T is GameObject, else its component of type T; null when the
    /// index is out of range or the slot is empty.
    /// </summary>
    public T GetDefaultGB<T>(int index)
    {
        if (defaultGameObject == null || index < 0 || index >= defaultGameObject.Length)
        {
            return default(T);
        }
        GameObject gb = defaultGameObject[index];
        if (gb == null)
        {
            return default(T);
        }
        if (typeof(T) == typeof(GameObject))
        {
            return (T)(object)gb;
        }
        return gb.GetComponent<T>();
    }
}
