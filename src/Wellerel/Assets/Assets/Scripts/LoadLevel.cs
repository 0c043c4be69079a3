/*
 * Loads levelName asynchronously when the Load coroutine runs, and each frame afterwards eases the
 * loading bar's x scale toward the load progress.
 */
using UnityEngine;
using System.Collections;

public class LoadLevel : MonoBehaviour {

    [System.NonSerialized]
    public string levelName;

    public Transform LoadingBar;
    public float tLerpLoadingBar;
    public AnimateColor blackBackground;
    private float progressLerp = 0f;

    private bool blackCalled = false;
    private AsyncOperation a;

    void OnEnable()
    {        
    }

    public IEnumerator Load()
    {        
        a = Application.LoadLevelAsync(levelName);
        yield return a;
        yield return null;
    }


    void Update()
    {
        if(a==null)
            return;
        
        // Smooths jumps in progress, and Update does nothing until Load has assigned the
        // operation.
        progressLerp = Mathf.Lerp(progressLerp, a.progress, tLerpLoadingBar*Time.deltaTime);
        
        Vector3 pos = new Vector3(progressLerp,1,1);
        LoadingBar.localScale = pos;
    }
}
