// Stand-in for the Unity engine's scene loading: LoadScene takes effect at the end of the frame,
// destroys the roots DontDestroyOnLoad did not keep, then raises sceneLoaded, where the host
// builds the scene.
using UnityEngine.Events;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }

    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        private static string _pending;
        private static Scene _active;

        public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;

        public static void LoadScene(string sceneName) { _pending = sceneName; }
        public static Scene GetActiveScene() { return _active; }

        internal static void EndOfFrame()
        {
            if (_pending == null) return;
            string name = _pending;
            _pending = null;
            Engine.UnloadScene();
            _active = new Scene { name = name };
            Debug.Log("scene loaded: " + name);
            if (sceneLoaded != null) sceneLoaded(_active, LoadSceneMode.Single);
        }
    }
}
