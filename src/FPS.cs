/*
 * Measures frame rate over windows of just over 0.3 seconds of real time and draws the latest
 * value as an on-screen label. The object is kept across scene loads.
 */
using UnityEngine;

public class FPS : MonoBehaviour
{

    private float _StartTime = 0;
    private float _TimeSum = 0;
    private int _FrameCount = 0;
    private float _FPS = 0;

    void Start()
    {
        _StartTime = Time.realtimeSinceStartup;
        DontDestroyOnLoad(gameObject);
    }
    void OnGUI()
    {
        GUI.Label(new Rect(0, Screen.height * 0.01f, Screen.width / 2, Screen.height / 2), "fps:" + _FPS);
    }

    // Update is called once per frame
    void Update()
    {
        _FrameCount++;
        float ftime = Time.realtimeSinceStartup;
        if (ftime > _StartTime + 0.3f)
        {
            // For example, 20 frames over 0.32 s gives 62.5. The count and the window start then
            // reset.
            _FPS = (_FrameCount) / (ftime - _StartTime);
            _FrameCount = 0;
            _StartTime = ftime;
        }
    }
}
