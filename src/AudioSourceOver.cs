/*
 * Wraps one AudioSource added to a GameObject and drives it through DelayDo callbacks. Play loads
 * the clip through Utils.Load and applies loop, volume and the optional fade-in. For a positive
 * loop gap it starts a self-rescheduling replay callback whose key is kept in _loopName. The
 * static _PlayingList holds wrappers between Play and Remove. Remove sets _isChanging to halt a
 * fade-in, cancels the gap callback and either fades the source out or destroys it at once.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.Tools;
using UnityEngine;

public class AudioSourceOver
{
    /// <summary>
    /// Shared by all wrappers; Play adds this wrapper each time and Remove clears every entry of
    /// it.
    /// </summary>
    private static List<AudioSourceOver> _PlayingList = new List<AudioSourceOver>();

    private static List<AudioSourceOver> _NewList = new List<AudioSourceOver>();

    private AudioSource _src;

    private bool _isGradient;

    /// <summary>
    /// Set by Remove; it stops an upward fade from scheduling further steps.
    /// </summary>
    private bool _isChanging;

    private bool _isLoop;

    /// <summary>
    /// Only written by SetLoop for a positive gap; the replay timing in Play reads its own loopGap
    /// argument.
    /// </summary>
    private float _loogGap = -1f;

    private float _maxVolume = 1f;

    /// <summary>
    /// Key of the pending gap-replay callback; while non-empty IsOver stays false, and Remove
    /// cancels the callback by it.
    /// </summary>
    private string _loopName = string.Empty;

    /// <summary>
    /// A wrapper counts as finished when it has no source or clip, or when it is stopped, not set
    /// to loop and not waiting for a gap replay. A looping source never finishes by itself.
    /// </summary>
    public bool IsOver
    {
        get
        {
            if (this._src == null || this._src.clip == null)
            {
                return true;
            }
            if (!this._src.isPlaying && !this._src.loop && string.IsNullOrEmpty(this._loopName))
            {
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// With a null object _src stays null, so the wrapper is finished from the start and Play only
    /// stores its settings.
    /// </summary>
    public AudioSourceOver(GameObject go)
    {
        if (go != null)
        {
            this._src = go.AddComponent<AudioSource>();
            this._src.playOnAwake = false;
        }
    }

    public void Play(string path, float maxVolume = 1f, float volume = 1f, bool isLoop = false, float loopGap = -1f, bool isGradient = false, bool isCross = false)
    {
        if (maxVolume < 0f)
        {
            return;
        }
        this._maxVolume = maxVolume;
        this._isGradient = isGradient;
        // SetAudio loads only while the wrapper is finished, so calling Play on a busy wrapper
        // keeps its current clip.
        this.SetAudio(path);
        this.SetLoop(isLoop, loopGap);
        if (this._src != null)
        {
            // Starting volume; with isGradient the fade then climbs 0.03 per step every 0.15 s, so
            // from 0 to a maximum of 0.3 takes about ten steps.
            this._src.volume = volume;
            _PlayingList.Add(this);
            if (isGradient)
            {
                this.ChangeVolume(false);
            }
            this._src.Play();
            // When loopGap is set, the replay is driven by rescheduling itself every 0.5 seconds.
            // The counter grows by 0.5 per tick while the sound is stopped, so the replay comes
            // after a ceil(loopGap/0.5) + 1 tick wait.
            if (loopGap > 0.001f)
            {
                float time = 0f;
                Action loopWithGap = null;
                loopWithGap = delegate
                {
                    if (this._src == null)
                    {
                        return;
                    }
                    if (!this._src.isPlaying)
                    {
                        if (time >= loopGap)
                        {
                            time = 0f;
                            this._src.Play();
                        }
                        time += 0.5f;
                    }
                    // Each tick stores the new key, so Remove always cancels the latest scheduled
                    // tick.
                    this._loopName = DelayDo.DelayDoWithTime("loopPlayWithGap", loopWithGap, 0.5f);
                };
                // The first run happens right after Play, while the source is playing, so no wait
                // time is counted yet.
                loopWithGap();
            }
        }
    }

    /// <summary>
    /// A load that returns nothing leaves the clip null, which keeps the wrapper counted as
    /// finished.
    /// </summary>
    public void SetAudio(string path)
    {
        if (this.IsOver && this._src != null)
        {
            this._src.clip = (Utils.Load(path) as AudioClip);
            if (this._src.clip == null)
            {
                Debug.LogError("声音地址错误.");
            }
        }
    }

    /// <summary>
    /// With a positive gap the source's own loop flag is left untouched; repeating is then left to
    /// the callback Play schedules.
    /// </summary>
    public void SetLoop(bool isLoop, float loopGap = -1f)
    {
        if (this._src == null)
        {
            return;
        }
        if (loopGap <= 0f)
        {
            this._src.loop = isLoop;
        }
        else
        {
            this._loogGap = loopGap;
        }
    }

    public void Remove()
    {
        if (this._src == null)
        {
            return;
        }
        // Set before anything else so a running fade-in stops at its next step instead of fighting
        // the fade-out.
        this._isChanging = true;
        if (this._isGradient)
        {
            this.ChangeVolume(true);
        }
        else
        {
            UnityEngine.Object.Destroy(this._src);
        }
        DelayDo.DeleteDelayDo(this._loopName);
        this._loopName = string.Empty;
        _PlayingList.RemoveAll(s => s == this);
    }

    /// <summary>
    /// Applies one step at once, then reschedules itself: up by 0.03 every 0.15 s, down by 0.05
    /// every 0.1 s, so from volume 1 a fade-out takes roughly twenty steps.
    /// </summary>
    public void ChangeVolume(bool isDown)
    {
        System.Action changeVoiceVolume = null;
        changeVoiceVolume = delegate
        {
            // A step still scheduled when Remove destroyed the source does nothing.
            if (this._src == null)
            {
                return;
            }
            this._src.volume += (!isDown) ? AudioManager.VoiceVolumeChangeUpGap : -AudioManager.VoiceVolumeChangeDownGap;
            Debug.Log(string.Empty + isDown + this._src.volume + this._maxVolume);
            // An upward fade stops at the first step that reaches maxVolume, so it can overshoot
            // by up to one step; a downward fade continues until the volume is 0 or below.
            if ((isDown && this._src.volume > 0f) || (!isDown && this._src.volume < this._maxVolume && !this._isChanging))
            {
                DelayDo.DelayDoWithTime(string.Empty, changeVoiceVolume, (!isDown) ? AudioManager.VoiceVolumeChangeUpTime : AudioManager.VoiceVolumeChangeDownTime);
            }
            else if (isDown && this._src.volume <= 0f)
            {
                UnityEngine.Object.Destroy(this._src);
            }
        };
        changeVoiceVolume();
    }
}
