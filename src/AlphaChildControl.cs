using UnityEngine;

/// <summary>
/// Glow on a special skill: while enabled, the alpha of the direct children's sprites, textures and
/// labels swings between minAlpha and 1 once per period. CardDetailView disables it for low-quality
/// skills; disabling leaves the children fully opaque.
/// </summary>
public class AlphaChildControl : MonoBehaviour
{
    public float minAlpha = 0.2f;
    /// <summary>
    /// Seconds from one end to the other.
    /// </summary>
    public float duration = 1f;

    private float elapsed = 0f;

    private void OnEnable()
    {
        elapsed = 0f;
    }

    private void Update()
    {
        elapsed += Time.deltaTime;
        float period = duration > 0f ? duration : 1f;
        float t = (elapsed / period) % 2f;
        if (t > 1f)
        {
            t = 2f - t;
        }
        SetChildrenAlpha(1f - (1f - minAlpha) * t);
    }

    private void OnDisable()
    {
        SetChildrenAlpha(1f);
    }

    private void SetChildrenAlpha(float alpha)
    {
        Transform tf = transform;
        for (int i = 0; i < tf.childCount; i++)
        {
            GameObject child = tf.GetChild(i).gameObject;
            UISprite sprite = child.GetComponent<UISprite>();
            if (sprite != null)
            {
                sprite.alpha = alpha;
            }
            UITexture texture = child.GetComponent<UITexture>();
            if (texture != null)
            {
                texture.alpha = alpha;
            }
            UILabel label = child.GetComponent<UILabel>();
            if (label != null)
            {
                label.alpha = alpha;
            }
        }
    }
}
