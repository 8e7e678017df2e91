using UnityEngine;

/// <summary>
/// Flashing highlight (e.g. a card name that can evolve). ShowEffect shows the object and swings a
/// UILabel's colour between from and to, or a sprite's alpha between minAlpha and 1,
/// once per period; StopEffect puts the original colour or alpha back.
/// </summary>
public class TweenColorEffect : MonoBehaviour
{
    public Color from = Color.white;
    public Color to = new Color(254f / 255f, 227f / 255f, 0f, 1f);
    public float minAlpha = 0.3f;
    /// <summary>
    /// Seconds from one end to the other.
    /// </summary>
    public float duration = 0.5f;

    private bool playing = false;
    private float elapsed = 0f;
    private UILabel label;
    private UISprite sprite;
    private Color originColor;
    private float originAlpha = 1f;

    public void ShowEffect()
    {
        if (!gameObject.activeSelf)
        {
            gameObject.SetActive(true);
        }
        if (!playing)
        {
            label = GetComponent<UILabel>();
            sprite = GetComponent<UISprite>();
            if (label != null)
            {
                originColor = label.color;
            }
            else if (sprite != null)
            {
                originAlpha = sprite.alpha;
            }
        }
        playing = true;
        elapsed = 0f;
        Apply(0f);
    }

    public void StopEffect()
    {
        if (!playing)
        {
            return;
        }
        playing = false;
        if (label != null)
        {
            label.color = originColor;
        }
        else if (sprite != null)
        {
            sprite.alpha = originAlpha;
        }
    }

    private void Update()
    {
        if (!playing)
        {
            return;
        }
        elapsed += Time.deltaTime;
        float period = duration > 0f ? duration : 0.5f;
        // 0→1→0 over two periods.
        float t = (elapsed / period) % 2f;
        if (t > 1f)
        {
            t = 2f - t;
        }
        Apply(t);
    }

    private void Apply(float t)
    {
        if (label != null)
        {
            label.color = new Color(from.r + (to.r - from.r) * t, from.g + (to.g - from.g) * t,
                from.b + (to.b - from.b) * t, from.a + (to.a - from.a) * t);
        }
        else if (sprite != null)
        {
            sprite.alpha = 1f - (1f - minAlpha) * t;
        }
    }
}
