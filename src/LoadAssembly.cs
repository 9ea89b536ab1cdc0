/*
 * At startup, a coroutine reads an asset bundle from the streaming assets folder, loads its "main"
 * TextAsset bytes as an assembly and stores it in MainScript.
 */
using System.Collections;
using System.Reflection;
using UnityEngine;

public class LoadAssembly : MonoBehaviour
{
    /// <summary>
    /// Stays null until the coroutine ends, at least one frame after Start.
    /// </summary>
    public static Assembly MainScript;

    private string MainScript1URL;

    void Start()
    {
        //Script
        MainScript1URL = "file:///" + Application.streamingAssetsPath + "/assembly/main.assetbundle";
        StartCoroutine(loadScript());
    }

    IEnumerator loadScript()
    {
        WWW www = new WWW(MainScript1URL);
        // Resumes only once the file read is done, so assetBundle is ready.
        yield return www;

        AssetBundle bundle = www.assetBundle;
        TextAsset asset = bundle.LoadAsset("main" ,typeof(TextAsset)) as TextAsset;
        MainScript = Assembly.Load(asset.bytes);
        // The bytes are loaded, so the bundle and the download are let go.
        bundle.Unload(false);
        www.Dispose();
    }
}
