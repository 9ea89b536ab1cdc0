/*
 * Clears the UI, shows the loading screen, then loads sceneName through SceneManager from a
 * DelayDo task half a second later.
 */
using Assets.Scripts.Tools;
using UnityEngine;
using UnityEngine.SceneManagement;
using Object = UnityEngine.Object;
using System;

public class TBSceneManager : MonoBehaviour
{

    public static void LoadScene(string sceneName)
    {
        UIManager.Ins.Clear();

        SceneLoading.StartLoading();

        DelayDo.DelayDoWithTime("ChangeScene", () =>
        {
            SceneManager.LoadScene(sceneName);
        }, 0.5f);

    }


}
