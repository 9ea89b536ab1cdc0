/*
 * Plays a clip loaded from AudioPath on this GameObject once DelayTime seconds of real time have
 * passed, starting StartAt seconds into the clip, and may replay it when it stops before the
 * component disables itself. OnEnable reruns Start, which resets the delay clock and the started
 * flag, so re-enabling the component starts the cycle again.
 */
using UnityEngine;

public class AudioDelayPlay : MonoBehaviour
{
    public string AudioPath;
    public float DelayTime;
    public int RepeatTime = 1;
    public float StartAt;
    public float Volume = 1;
    public float PlayCount = -1;
    private float _lastTime;
    public int MyCount = -1;
    private int _repeatTime;
    private AudioClip Audio;
    private AudioSource source;
    private bool _isStarted;

    void Start()
    {
        _lastTime = Time.realtimeSinceStartup;
        if (Audio == null)
        {
            Audio = Utils.Load(AudioPath) as AudioClip;
        }
    }

    void OnEnable()
    {
        Start();
        _isStarted = false;
    }

    void Update()
    {
        if (Audio == null)
        {
            return;
        }
        var delay = Time.realtimeSinceStartup - _lastTime;
        if (delay > DelayTime && _repeatTime < RepeatTime && !_isStarted)
        {
            // PlayCount gates playback: a negative value always plays, a positive value plays only
            // while MyCount is at most PlayCount, and 0 never plays.
            if ((PlayCount > 0 && PlayCount >= MyCount) || PlayCount < 0)
            {
                // The source added on an earlier start is used again.
                if (source == null)
                {
                    source = gameObject.AddComponent<AudioSource>();
                }
                source.clip = Audio;
                // A Volume outside the open range 0 to 2 leaves the source's volume as it was.
                if (Volume > 0 && Volume < 2)
                {
                    source.volume = Volume;
                }
                source.time = StartAt;
                source.Play();
                _isStarted = true;
            }
        }
        // A started source that has stopped is played again, and restarts are counted only when
        // RepeatTime is positive.
        if (RepeatTime > _repeatTime || RepeatTime < 0)
        {
            if (source && !source.isPlaying && _isStarted)
            {
                source.Play();
                if (RepeatTime > 0)
                {
                    _repeatTime++;
                }
            }
        }

        // With the default RepeatTime of 1 this condition holds on the first frame past the delay,
        // so the clip starts and the component disables itself in that same frame.
        if (delay > DelayTime && _repeatTime >= RepeatTime - 1)
        {
            enabled = false;
        }
    }

    void PlayAudio()
    {
        source = gameObject.AddComponent<AudioSource>();
        source.clip = Audio;
        if (Volume > 0 && Volume < 2)
        {
            source.volume = Volume;
        }
        source.time = StartAt;
        source.Play();
        enabled = false;
    }
}
