/*
 * Plays sounds either on AudioSources already attached to this object, matched by clip name, or
 * through a pool of AudioSourceOver wrappers that each add their own AudioSource here. Start
 * publishes the instance through Ins. PlayWithParams reuses the first finished wrapper or creates
 * a new one, starts it with the given path and options, then prunes finished wrappers.
 * RemoveAllOrOver hands each pruned wrapper to its Remove, which fades out or destroys its source.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.Tools;
using UnityEngine;

public class AudioManager : MonoBehaviour
{
    /// <summary>
    /// The step sizes and delays of AudioSourceOver.ChangeVolume.
    /// </summary>
    public const float VoiceVolumeChangeUpGap = 0.03f;

    public const float VoiceVolumeChangeDownGap = 0.05f;

    public const float VoiceVolumeChangeUpTime = 0.15f;

    public const float VoiceVolumeChangeDownTime = 0.1f;

    private static AudioManager _ins;

    /// <summary>
    /// Per manager, so the wrappers of a manager destroyed with its scene are not reused.
    /// </summary>
    private List<AudioSourceOver> AudioSourceOverList = new List<AudioSourceOver>();

    /// <summary>
    /// Null until Start has run; a later manager's Start replaces it.
    /// </summary>
    public static AudioManager Ins
    {
        get
        {
            return _ins;
        }
    }

    /// <summary>
    /// Plays every AudioSource on this object whose clip name matches. A source without a clip
    /// is passed over.
    /// </summary>
    public void Play(string audioName)
    {
        foreach (AudioSource audioSource in base.GetComponents<AudioSource>())
        {
            if (audioSource.clip != null && audioSource.clip.name == audioName)
            {
                audioSource.Play();
            }
        }
    }
    /// <summary>
    /// Mirrors Play: stops every attached source whose clip name matches, skipping sources without
    /// a clip.
    /// </summary>
    public void Stop(string audioName)
    {
        foreach (AudioSource audioSource in base.GetComponents<AudioSource>())
        {
            if (audioSource.clip != null && audioSource.clip.name == audioName)
            {
                audioSource.Stop();
            }
        }
    }
    private void Start()
    {
        AudioManager._ins = this;
    }

    public AudioSourceOver PlayWithParams(string soundPath, float maxVolume = 1f, bool isLoop = false, float loopGap = -1f, bool isGrandient = false, float volume = 1f, bool isCross = false)
    {
        Debug.Log("播放音效:\n" + soundPath);
        if (string.IsNullOrEmpty(soundPath))
        {
            return null;
        }
        // Reuse keeps the number of added AudioSources down: only a finished wrapper is taken, so
        // a sound still playing is never cut off.
        AudioSourceOver audioSourceOver = (from source in AudioSourceOverList
                                           where source.IsOver
                                           select source).FirstOrDefault();
        if (audioSourceOver == null)
        {
            audioSourceOver = new AudioSourceOver(base.gameObject);
            AudioSourceOverList.Add(audioSourceOver);
        }
        try
        {
            // A failure is only logged; the wrapper is still returned to the caller.
            audioSourceOver.Play(soundPath, maxVolume, volume, isLoop, loopGap, isGrandient, isCross);
        }
        catch (Exception ex)
        {
            Debug.LogError("音效播放失败: " + soundPath + "\n" + ex);
        }
        // Runs after Play, so the returned wrapper can itself be pruned here if it is already
        // finished, for instance when its clip did not load.
        RemoveAllOrOver(false);
        return audioSourceOver;
    }

    public void RemoveAllOrOver(bool isRemoveAll = false)
    {
        if (AudioSourceOverList != null && AudioSourceOverList.Count > 0)
        {
            for (int i = 0; i < AudioSourceOverList.Count; i++)
            {
                AudioSourceOver audioSourceOver = AudioSourceOverList[i];
                if (audioSourceOver.IsOver || isRemoveAll)
                {
                    // Removing shifts later items down, so the decrement below makes the loop look
                    // at the item that moved into index i.
                    AudioSourceOverList.Remove(audioSourceOver);
                    audioSourceOver.Remove();
                    i--;
                }
            }
        }
    }
}
