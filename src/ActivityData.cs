/*
 * Plain data holder for an activity: type, name, description, a times count, a minimum level, and
 * consume, output and process objects. It has no logic, and every property starts at its default
 * value.
 */
using UnityEngine;

public class ActivityData
{
    public ActivityData()
    {
    }

    public int type
    {
        get;
        set;
    }

    public string name
    {
        get;
        set;
    }

    public string description
    {
        get;
        set;
    }

    public int times
    {
        get;
        set;
    }

    public int minLevel
    {
        get;
        set;
    }

    public ConSume consume
    {
        get;
        set;
    }

    public Output output
    {
        get;
        set;
    }

    public ProcessData process
    {
        get;
        set;
    }
}
