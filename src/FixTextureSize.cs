using UnityEngine;

[ExecuteInEditMode]
public class FixTextureSize : MonoBehaviour
{
    [HideInInspector]
    public Vector2 borderPadding = new Vector2(52, 94);

    public bool autoResize = true;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        UISprite _sprite = this.gameObject.GetComponent<UISprite>();
        if (autoResize && _sprite != null)
        {
            // Runs in edit mode as well, so while autoResize is set any size set in the inspector
            // is overwritten each frame.
            _sprite.width = 52;
            _sprite.height = 94;
        }
    }
}
