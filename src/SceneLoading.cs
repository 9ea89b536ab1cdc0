/*
 * Shows a loading bar that fills on a timer up to a pause point while a scene loads, until End
 * finishes and removes it. StartLoading keeps the overlay across scene loads. Its Start claims the
 * static slot, and a self-rescheduling DelayDo tick then raises the fill. End jumps the fill to 1,
 * cancels the pending tick, schedules destruction and clears the static state so another load can
 * begin.
 */
using System;
using Assets.Scripts.Tools;
using UnityEngine;
using UnityEngine.UI;

public class SceneLoading : MonoBehaviour
{
    private Image _ProcessImage;
    private Text _ProcessText;
    private string _DelayDoName;
    /// <summary>
    /// Static so it spans instances. It is cleared only in End, so a loader whose Start bailed
    /// early blocks later Starts until End runs; an overlay that bails here removes itself.
    /// </summary>
    private static bool _IsLoading = false;

    public static SceneLoading SceneLoadingMyself = null;

    private static string _LoadingSceneUrl = "Prefabs/MainUI/LoadingUI";

    public float
          TimeGap = 0.01f,      //每个0.01秒处理一次
          StopPoint = 0.91f,    //走到0.91停顿一下
          FillTime = 0.7f,      //0 ~ 0.91的时间, 秒
          DeleteDelayTime = 0.5f;       //走完进度条后多长时间删除自己

    public string ProcessImageName = "di/ui_dikuang_zuo/ui_oucao_zuo",
        ProcessTextName = "di/Text";

    void Start()
    {
        //这个方法{第一次启动场景时回调, 在第二次加载自己时会执行两次,所以增加一个_IsLoading来处理}
        if(_IsLoading)
        {
            Destroy(gameObject);
            return;
        }

        _IsLoading = true;

        if(SceneLoadingMyself != null)
        {
            return;
        }

        SceneLoadingMyself = this;
        try
        {
            _ProcessImage = gameObject.transform.Find(ProcessImageName).GetComponent<Image>();
            _ProcessText = gameObject.transform.Find(ProcessTextName).GetComponent<Text>();
        }
        catch(Exception e)
        {
            Debug.LogError("进度条加载失败:\n" + e);
            return;
        }
        if(_ProcessImage == null || _ProcessText == null
            || TimeGap <= 0 || StopPoint < 0 || StopPoint > 1 || FillTime < 0)
        {
            Debug.LogError("进度条参数错误.");
            return;
        }

        
        //处理完成的份额.
        float unitGap = StopPoint / (FillTime / TimeGap);

        // The variable is declared before assignment so the lambda can reschedule itself; the
        // latest handle goes into _DelayDoName for End to cancel.
        Action tick = null;
        tick = () =>
        {
            if(_ProcessImage.fillAmount < StopPoint)
            {
                _ProcessImage.fillAmount += unitGap;
                _DelayDoName = DelayDo.DelayDoWithTime("Process", tick , TimeGap);
            }
         };
        tick();
    }

    ///<summary>
    ///应该在场景加载完成后, 执行此方法, 效果为进度条直接 -> 1, 然后DeleteDelayTime后删除自己.
    ///</summary>
    public void End()
    {
        if(_ProcessImage != null)
        {
            _ProcessImage.fillAmount = 1;
            DelayDo.DeleteDelayDo(_DelayDoName);
        }
        // The statics are cleared at once, so StartLoading can create a new overlay while this one
        // still waits to be destroyed.
        DelayDo.DelayDoWithTime("DeleteLoading", () => 
        {
            Destroy(gameObject);
        }, DeleteDelayTime);
        SceneLoadingMyself = null;
        _IsLoading = false;
    }


    ///<summary>
    ///开始加载, 显示进度条
    ///</summary>
    public static void StartLoading()
    {
        if(SceneLoadingMyself != null)
        {
            return;
        }
        GameObject obj = Utils.GetPreByUrl(_LoadingSceneUrl, new Vector3(1, 1, 1), Quaternion.identity);
        DontDestroyOnLoad(obj);
    }
}
