/*
 * Captures the current screen into loadingBG, remembers the target Level and switches to the
 * loading scene, where loadingManager shows the capture and loads Level asynchronously. After the
 * switch it recovers the battle array pool and, for targets other than newHome, parks the cached
 * home background inactive under HomeBGCache.
 */
using UnityEngine;
using System.Collections;

public class LoadingScene : MonoBehaviour
{
    public Texture loadingBG;
    public string Level = string.Empty;

    public void switchToLevel(string _Level)
    {
        Level = _Level;
        StartCoroutine(GetCapture(Vector2.zero, new Vector2(Screen.width, Screen.height), "Loading.png"));
    }

    public IEnumerator GetCapture(Vector2 startPos, Vector2 size, string name)
    {
        // ReadPixels copies from the active render target, so waiting for the end of the frame
        // lets the frame finish rendering first.
        yield return new WaitForEndOfFrame();
        GLogger.Log("screen shoot");
        var width = (int)size.x;
        var height = (int)size.y;
        var tex = new Texture2D(width, height, TextureFormat.ARGB32, false);
        tex.ReadPixels(new Rect(startPos.x, startPos.y, width, height), 0, 0, true);
        tex.Apply();
        loadingBG = tex;
        Application.LoadLevel("loading");

        BattleArrayDonwPool.GetInstance().GetComponent<IBaseView>().SetViewInfo(null);
        BattleArrayDonwPool.GetInstance().Recover();
        if (Level != "newHome")
        {
            NGUITools.AddToChild(HomeBGCache.GetInstance().gameObject, HomeBGCache.GetInstance().gb);
            HomeBGCache.GetInstance().gb.SetActive(false);
        }
    }
}
