// Stands in for the NGUI plug-in (2.x-era API as the scripts call it): widgets keep their values, UIEventListener
// carries the delegates the host's commands fire, tweens jump to their end state, NGUITools adds and moves children.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
    public Color color = Color.white;
    public int width = 100, height = 100;
    public float alpha { get { return color.a; } set { color.a = value; } }
}

public class UILabel : UIWidget
{
    public enum Effect { None, Shadow, Outline }
    public string text = "";
    public Effect effectStyle;
}

public class UIAtlas : Object { internal UIAtlas() { } }

public class UISprite : UIWidget
{
    public UIAtlas atlas;
    public string spriteName = "";
}

public class UITexture : UIWidget
{
    public Texture mainTexture;
}

public class UIButton : MonoBehaviour { }

public class UIInput : MonoBehaviour
{
    string current = "";
    public int maxChars;
    public string value { get { return current; } set { current = value ?? ""; } }
    /// <summary>Older NGUI's name for value.</summary>
    public string text { get { return current; } set { current = value ?? ""; } }
    public void Awake() { }
}

public class UISlider : MonoBehaviour { public float value; }

public class UIToggle : MonoBehaviour { public bool value; }

public class UIViewport : MonoBehaviour { public float fullSize = 1; }

/// <summary>Lays out its active children in a column, cellHeight apart.</summary>
public class UIGrid : MonoBehaviour
{
    public float cellHeight = 200;
    public void Reposition()
    {
        int i = 0;
        foreach (Transform t in transform)
            if (t.gameObject.activeSelf) t.localPosition = new Vector3(0, -cellHeight * i++, 0);
    }
}

public class UIEventListener : MonoBehaviour
{
    public delegate void VoidDelegate(GameObject go);
    public delegate void BoolDelegate(GameObject go, bool state);
    public delegate void VectorDelegate(GameObject go, Vector2 delta);
    public delegate void StringDelegate(GameObject go, string text);

    public VoidDelegate onClick;
    public BoolDelegate onPress;
    public VectorDelegate onDrag;
    public StringDelegate onInput;

    public static UIEventListener Get(GameObject go)
    {
        return go.GetComponent<UIEventListener>() ?? go.AddComponent<UIEventListener>();
    }
}

public class UICamera : MonoBehaviour
{
    public class MouseOrTouch { public Vector2 pos, delta; }
    static Camera cam;
    /// <summary>The UI camera: one world unit per screen pixel, centred.</summary>
    public static Camera currentCamera { get { return cam ?? (cam = new Camera()); } set { cam = value; } }
    /// <summary>Where the host's press/drag command touches the screen.</summary>
    public static MouseOrTouch currentTouch = new MouseOrTouch();
}

/// <summary>A tween jumps to its end state when played or enabled, then disables itself as a finished tween does.</summary>
public abstract class UITweener : MonoBehaviour
{
    bool forward = true;
    public void Play() { PlayForward(); }
    public void PlayForward() { forward = true; Apply(true); }
    public void PlayBackward() { forward = false; Apply(false); }
    void OnEnable() { Apply(forward); enabled = false; }
    protected abstract void Apply(bool toEnd);
}

public class TweenAlpha : UITweener
{
    public float from = 1, to = 1;
    protected override void Apply(bool toEnd) { UIWidget w = GetComponent<UIWidget>(); if (w != null) w.alpha = toEnd ? to : from; }
}

public class TweenPosition : UITweener
{
    public Vector3 from, to;
    protected override void Apply(bool toEnd) { transform.localPosition = toEnd ? to : from; }
}

public class TweenScale : UITweener
{
    public Vector3 from = Vector3.one, to = Vector3.one;
    protected override void Apply(bool toEnd) { transform.localScale = toEnd ? to : from; }
}

public static class NGUITools
{
    /// <summary>Instantiates the prefab under the parent (name keeps "(Clone)"), with a reset local transform.</summary>
    public static GameObject AddChild(GameObject parent, GameObject prefab)
    {
        GameObject go = (GameObject)Object.Instantiate(prefab);
        AddToChild(parent, go);
        go.transform.localPosition = Vector3.zero;
        go.transform.localRotation = Quaternion.identity;
        go.transform.localScale = Vector3.one;
        return go;
    }

    /// <summary>Re-parents an existing object, keeping its local transform.</summary>
    public static void AddToChild(GameObject parent, GameObject child)
    {
        child.transform.SetParent(parent == null ? null : parent.transform, false);
        if (parent != null) child.layer = parent.layer;
    }

    /// <summary>Colliders are not sized in the stand-in.</summary>
    public static void UpdateWidgetCollider(GameObject go) { }

    public static void Destroy(Object obj)
    {
        GameObject go = obj as GameObject;
        if (go != null) go.transform.parent = null;
        Object.Destroy(obj);
    }

    public static bool GetActive(GameObject go) { return go != null && go.activeInHierarchy; }
}
