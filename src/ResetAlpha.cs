using UnityEngine;

public class ResetAlpha : MonoBehaviour
{

	// Use this for initialization
	void Start()
	{

	}

	// Update is called once per frame
	void Update()
	{

	}

    /// <summary>
    /// Sets full opacity (1), not zero. Does nothing if there is no UISprite.
    /// </summary>
    public void SetAlphaToZero() {
        UISprite _sprite = gameObject.GetComponent<UISprite>();
        if (_sprite != null) {
            _sprite.alpha = 1f;
        }
    }

}
