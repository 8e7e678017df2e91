/*
 * Pressing P starts a coroutine that loads the scene at build index sceneNum asynchronously, then
 * waits on the returned operation.
 */
using System.Collections;
using UnityEngine;

public class Loadsync : MonoBehaviour {

    AsyncOperation async;
    public int sceneNum = 7;
    void Start()
    {
    }
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.P))
        {
            StartCoroutine(loadScene());
        }
    }
    IEnumerator loadScene()
    {
        async = Application.LoadLevelAsync(sceneNum);
        yield return async;
    }

}
