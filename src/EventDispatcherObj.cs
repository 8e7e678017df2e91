/*
 * A Unity component that drives the shared event dispatcher by calling its OnTick from Update once
 * per frame.
 */
using UnityEngine;

/// <summary>事件派发物体</summary>
public class EventDispatcherObj : MonoBehaviour
{
    /// <summary>Constructor（构造器)</summary>
    public EventDispatcherObj():base(){ }

    /// <summary>使用框架初始化后，会自动调用该方法</summary>
    void Start()
    {

    }

    /// <summary>触发更新事件</summary>
    void Update()
    {
        // The dispatcher ticks only while this component is enabled on an active object.
        EventDispatcher.GetInstance().OnTick();
    }
}
