/*
 * Resource helpers. It loads sprites or objects from Resources by name, loads an asset bundle file
 * from StreamingAssets, and turns a head index into a sprite through the player icon table. Ins
 * returns the instance claimed in Start or, if none has been claimed, one built with new.
 */
using Assets.Resources.Config;
using UnityEngine;

public class LoadManager : MonoBehaviour {

    private static LoadManager _ins;
    public static LoadManager Ins { get { if (_ins != null) return _ins; _ins = new LoadManager(); return _ins; } }

    public delegate void LoadFinishCallBack(Object obj);

    void Start()
    {
        if (_ins == null) _ins = this;
    }

    public Sprite LoadSprite(string resName)
    {
        // A missing sprite is logged with its name, and null is returned to the caller.
        Sprite sprite = (Sprite)Resources.Load(resName, typeof(Sprite));
        if (sprite == null)
            Debug.LogError("LoadManage.LoadSprite load failed , resName = " + resName);
        return sprite;
    }

    public void Load(string path , string resName , LoadFinishCallBack cbk)
    {
        // Empty arguments are only logged. The load still runs with the joined path, and the
        // callback receives whatever Resources.Load returns.
        if(string.IsNullOrEmpty(resName) || string.IsNullOrEmpty(path) )
            Debug.LogError("LoadManage.Load resName or path is null");

        Object obj = Resources.Load(path + resName);
        if (cbk != null) cbk(obj);
    }

    public void Load(string path, LoadFinishCallBack cbk)
    {
        // Reads StreamingAssets/path.assetbundle and takes only the asset named testui from it.
        // Unload(false) releases the bundle but keeps that loaded prefab. On failure it returns
        // without calling the callback.
        AssetBundle assetBundle = AssetBundle.LoadFromFile(Application.streamingAssetsPath + "/" + path + ".assetbundle");
        if (assetBundle == null)
        {
            Debug.Log("Failed to load AssetBundle!");
            return;
        }
        GameObject prefab = assetBundle.LoadAsset<GameObject>("testui");
        assetBundle.Unload(false);
        if (cbk != null) cbk(prefab);
    }

    public Sprite LoadHead(int headIndex)
    {
        Sprite sprite = null;
        // Index 0 maps to a fixed default head texture. Any other index is used as a key into
        // DBPlayericonVODic.
        if (headIndex == 0)
        {
            sprite = LoadSprite("Textures/ui/touxiang/touxiangnan_1");
        }else
        {
            sprite = LoadSprite(DBTableMgr.Ins.DBPlayericonVODic[headIndex].qplayericon);
        }
        return sprite;
    }
}
