/*
 * Drives a full-screen card picture made of a person sprite, a background sprite and an optional
 * effect layer named AE_bg under the person. Awake finds these children by name, so the prefab
 * needs personImg and bgImg. Fades use iTween value tweens that call UpdateAlpha by name on each
 * update and apply the same value to every layer. AlphaTween also calls back when it finishes,
 * while BreathState has no completion step. Init resets the position and scale and makes every
 * layer fully opaque.
 */
using UnityEngine;

public class CardFullScreenView : MonoBehaviour
{
    private GameObject personObj;

    private GameObject bgObj;
    private GameObject personAE;

    private PlayMakerFSM personFSM;

    private Material personMat;

    private Material bgMat;
    private Material personAEMat;

    /// <summary>
    /// Only one callback is kept, so starting another AlphaTween before the first ends replaces it.
    /// </summary>
    private CompleteCallback completeCallback;



    public delegate void CompleteCallback();


    private void Awake()
    {
        personObj = gameObject.transform.FindChild("personImg").gameObject;
        bgObj = gameObject.transform.FindChild("bgImg").gameObject;
        personMat = personObj.GetComponent<SpriteRenderer>().material;
        personFSM = personObj.GetComponent<PlayMakerFSM>();
        // The effect layer is optional; without it, every effect-material step is skipped.
        if (personObj.transform.FindChild("AE_bg") != null)
        {
            personAE = personObj.transform.FindChild("AE_bg").gameObject;
        }
        if (personAE != null)
        {
            personAEMat = personAE.renderer.material;

        }
        
        bgMat = bgObj.GetComponent<SpriteRenderer>().material;
    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Applies the same alpha value to every layer, so they fade together.
    /// </summary>
    public void initBackground(float value)
    {
        this.setSpriteRanderAlpha(personObj, value);
        this.setSpriteRanderAlpha(bgObj, value);
        if (personAEMat != null)
        {
            this.setShadermaterialAlpha(personAEMat, value);
        }

    }
    public void Init()
    {
        ResetPersonTransform();
        ResetBGTransform();
        initBackground(1.0f);
    }

    public void ResetPersonTransform()
    {
        // These set the world position, not the local position, so the objects move to the scene
        // origin whatever their parent.
        personObj.transform.position = Vector3.zero;
        personObj.transform.localScale = Vector3.one;
        if (personAE != null)
        {
            personAE.transform.position = Vector3.zero;
            personAE.transform.localScale = Vector3.one;
        }
       
    }
    public void ResetBGTransform()
    {
        bgObj.transform.position = Vector3.zero;
        bgObj.transform.localScale = Vector3.one;
    }

    public void setShadermaterialAlpha(Material target, float alpha)
    {
        if (target != null)
        {
            target.SetFloat("_Progress", alpha);
        }
    }


    /// <summary>
    /// Shaders with a _Progress property take the value there. Other sprites get their colour
    /// replaced by white at the given alpha, so any tint is lost.
    /// </summary>
    public void setSpriteRanderAlpha(GameObject gb, float alpha)
    {
        SpriteRenderer target = gb.GetComponent<SpriteRenderer>();
        if (target.material.HasProperty("_Progress"))
        {
            setShadermaterialAlpha(target.material, alpha);
            return;
        }
        Color tempColor = Color.white;
        target.color = new Color(tempColor.r, tempColor.g, tempColor.b, alpha);
        return;
    }

    public void PersonBreath()
    {

        // Sends the breath event to the person's PlayMaker state machine.
        this.personFSM.SendEvent("breath");
    }

    #region AlphaTween
    public void AlphaTween(float fromValue, float toValue, float time, iTween.EaseType easeType, iTween.LoopType loopType, CompleteCallback completeCallback)
    {
        this.completeCallback = completeCallback;
        // iTween finds UpdateAlpha and CompleteAlphaTween by name on this object, so renaming them
        // stops the fade without any error.
        iTween.ValueTo(gameObject, iTween.Hash(
            "from", fromValue,
            "to", toValue,
            "time", time,
            "easetype", easeType,
            "looptype", loopType,
            "onupdatetarget", gameObject,
            "onupdate", "UpdateAlpha",
            "oncompletetarget", gameObject,
            "oncomplete", "CompleteAlphaTween"));
    }

    public void BreathState(float fromValue, float toValue, float time, iTween.EaseType easeType, iTween.LoopType loopType)
    {
        iTween.ValueTo(gameObject, iTween.Hash(
           "from", fromValue,
           "to", toValue,
           "time", time,
           "easetype", easeType,
           "looptype", loopType,
           "onupdatetarget", gameObject,
           "onupdate", "UpdateAlpha"));
    }

    private void UpdateAlpha(float newValue)
    {
        this.setSpriteRanderAlpha(personObj, newValue);
        this.setSpriteRanderAlpha(bgObj, newValue);
        if (personAEMat != null)
        {
            this.setShadermaterialAlpha(personAEMat, newValue);
        }
    }

    private void CompleteAlphaTween()
    {
        if (completeCallback != null)
        {
            completeCallback();
        }
    }
    #endregion
}
