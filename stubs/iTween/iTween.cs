// Stand-in for the iTween plug-in: ScaleTo and MoveTo tween an object's local scale or position
// linearly over the given time, a step each frame of the engine stand-in.
using UnityEngine;

public class iTween : MonoBehaviour
{
    private bool _scale;
    private Vector3 _from, _to;
    private float _time, _elapsed;

    public static void ScaleTo(GameObject target, Vector3 scale, float time) { Begin(target, true, scale, time); }

    public static void MoveTo(GameObject target, Vector3 position, float time) { Begin(target, false, position, time); }

    private static void Begin(GameObject target, bool scale, Vector3 to, float time)
    {
        // A new tween of the same kind replaces the running one.
        foreach (iTween running in target.GetComponents<iTween>())
        {
            if (running._scale == scale) Destroy(running);
        }
        iTween t = target.AddComponent<iTween>();
        t._scale = scale;
        t._from = scale ? target.transform.localScale : target.transform.position;
        t._to = to;
        t._time = time;
    }

    private void Update()
    {
        _elapsed += Time.deltaTime;
        float k = _time <= 0f ? 1f : Mathf.Clamp01(_elapsed / _time);
        Vector3 v = Vector3.Lerp(_from, _to, k);
        if (_scale) transform.localScale = v;
        else transform.position = v;
        if (k >= 1f) Destroy(this);
    }
}
