/*
 * Runs in the loading scene: it shows the screenshot LoadingScene captured as the background and
 * starts loading the stored level asynchronously. The tips object is shown only for the
 * SceneSwitch.curUI values listed in Start.
 */
using UnityEngine;
using System.Collections;

public class loadingManager : MonoBehaviour
{
    public UISlider slider;

    public float toprogress; 

    public UITexture bgTexture;
    public GameObject loadingTips;

    LoadingScene loads;

    void Start ()
    {
        loads = PublicGameObject.publicGameObj.GetComponentInChildren<LoadingScene>();
        bgTexture.mainTexture = loads.loadingBG;
		toprogress = 0.0f;
		Application.LoadLevelAsync(loads.Level);
        int gidx = SceneSwitch.curUI;
        if (gidx == 9 || gidx == 2 || gidx == 6 || gidx == 12)
            loadingTips.SetActive(true);
        else
            loadingTips.SetActive(false);
    }

    IEnumerator Init()
    {
        string level = loads.Level;
        GLogger.Log(level);
		AsyncOperation load = Application.LoadLevelAsync(level);
		yield return null;
		slider.value = 1.0f;
    }
}
