using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 对象池: makes initNum objects up front with the factory, hands them out with pop (making more when
/// none is free) and takes every handed-out object back with RecovereObj.
/// </summary>
public class CGameObjectPool<T> where T : class
{
    private Func<T> factory;
    private List<T> allObjs = new List<T>();
    private Stack<T> freeObjs = new Stack<T>();

    public CGameObjectPool(int initNum, Func<T> factory)
    {
        this.factory = factory;
        for (int i = 0; i < initNum; i++)
        {
            T obj = factory();
            allObjs.Add(obj);
            freeObjs.Push(obj);
        }
    }

    public T pop()
    {
        if (freeObjs.Count > 0)
        {
            return freeObjs.Pop();
        }
        T obj = factory();
        allObjs.Add(obj);
        return obj;
    }

    /// <summary>
    /// Every object goes back to the pool; game objects are put back under parent and hidden.
    /// </summary>
    public void RecovereObj(GameObject parent)
    {
        freeObjs.Clear();
        for (int i = 0; i < allObjs.Count; i++)
        {
            GameObject go = allObjs[i] as GameObject;
            if (go != null)
            {
                go.transform.parent = parent.transform;
                go.SetActive(false);
            }
            freeObjs.Push(allObjs[i]);
        }
    }
}
