/*
 * On start, tells the current SceneLoading instance, if there is one, to end.
 */
using UnityEngine;

class SceneToggle : MonoBehaviour {
    void Start()
    {
        if (SceneLoading.SceneLoadingMyself != null)
        {
            SceneLoading.SceneLoadingMyself.End();
        }
    }


}
