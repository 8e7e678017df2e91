// Stands in for the iTween plug-in: a tween jumps to its end on the next invoke step: ValueTo sends "onupdate"
// with the "to" value, MoveTo sets the position; then "oncomplete" is sent. Keys are case-insensitive.
using System.Collections;
using UnityEngine;

public class iTween
{
    public enum EaseType { linear, easeOutBack }
    public enum LoopType { none, loop, pingPong }

    public static Hashtable Hash(params object[] args)
    {
        Hashtable h = new Hashtable();
        // iTween's Hash logs an error and returns null when given an odd number of arguments; this
        // one drops the unpaired last argument instead.
        for (int i = 0; i + 1 < args.Length; i += 2) h[args[i]] = args[i + 1];
        return h;
    }

    public static void ValueTo(GameObject target, Hashtable args)
    {
        // iTween eases from "from" to "to" over "time" and calls onupdate every frame, but this
        // stub calls onupdate once, with "to".
        Later(target, () =>
        {
            string update = Get(args, "onupdate") as string;
            if (update != null) Send(Get(args, "onupdatetarget") as GameObject ?? target, update, Get(args, "to"));
            Complete(target, args);
        });
    }

    public static void MoveTo(GameObject target, Hashtable args)
    {
        Later(target, () =>
        {
            bool local = Get(args, "islocal") is bool && (bool)Get(args, "islocal");
            Vector3 p = local ? target.transform.localPosition : target.transform.position;
            if (Get(args, "position") is Vector3) p = (Vector3)Get(args, "position");
            if (Get(args, "x") != null) p.x = System.Convert.ToSingle(Get(args, "x"));
            if (Get(args, "y") != null) p.y = System.Convert.ToSingle(Get(args, "y"));
            if (Get(args, "z") != null) p.z = System.Convert.ToSingle(Get(args, "z"));
            if (local) target.transform.localPosition = p; else target.transform.position = p;
            Complete(target, args);
        });
    }

    static void Complete(GameObject target, Hashtable args)
    {
        string complete = Get(args, "oncomplete") as string;
        if (complete != null) Send(Get(args, "oncompletetarget") as GameObject ?? target, complete, Get(args, "oncompleteparams"));
    }

    static void Send(GameObject go, string method, object value)
    {
        if (go != null) UnityEngine.Engine.Send(go, method, value, false);
    }

    static void Later(GameObject target, System.Action a)
    {
        UnityEngine.Engine.AddInvoke(null, null, () => { if (target != null) a(); }, 0, -1);
    }

    static object Get(Hashtable args, string key)
    {
        foreach (DictionaryEntry e in args) if (string.Equals(e.Key as string, key, System.StringComparison.OrdinalIgnoreCase)) return e.Value;
        return null;
    }
}
