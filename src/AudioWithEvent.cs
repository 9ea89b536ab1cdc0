/*
 * Plays the AudioPath sound through AudioManager when the pointer event selected in Toggle happens
 * on this GameObject. Start adds one handler to each of the EventListener click, down, up, enter
 * and exit lists, and each handler checks Toggle before playing.
 */
using UnityEngine;

public class AudioWithEvent : MonoBehaviour
{
    public string AudioPath;
    public ToggleEvent Toggle;
    public enum ToggleEvent
    {
        OnClick,
        OnMouseOver,
        OnMouseOut,
        OnPress,
        OnRelease
    }

    public float Volume = 1;
    private bool isOver = false;
    private bool isExit = false;

    void Start()
    {
        EventListener.Get(gameObject).onClickList.Add(delegate (UnityEngine.EventSystems.PointerEventData p)
        {
            if (Toggle == ToggleEvent.OnClick)
            {
                Play();
            }
        });

        EventListener.Get(gameObject).onDownList.Add(delegate (UnityEngine.EventSystems.PointerEventData p)
        {
            if (Toggle == ToggleEvent.OnPress)
            {
                Play();
            }
        });

        EventListener.Get(gameObject).onUpList.Add(delegate (UnityEngine.EventSystems.PointerEventData p)
        {
            if (Toggle == ToggleEvent.OnRelease)
            {
                Play();
            }
        });

        EventListener.Get(gameObject).onEnterList.Add(delegate (UnityEngine.EventSystems.PointerEventData p)
    {
        // With Toggle set to OnMouseOver, each enter plays and sets isOver, which the next exit
        // only clears. OnMouseOut mirrors this with isExit, so each crossing in the chosen
        // direction plays once.
        if (isExit)
        {
            isExit = false;
        }
        else
        {
            if (Toggle == ToggleEvent.OnMouseOver)
            {

                isOver = true;
                if (isOver != isExit)
                {
                    Play();
                }
            }
        }
    });

        EventListener.Get(gameObject).onExitList.Add(delegate (UnityEngine.EventSystems.PointerEventData p)
         {
             if (isOver)
             {
                 isOver = false;
             }
             else
             {
                 if (Toggle == ToggleEvent.OnMouseOut)
                 {
                     isExit = true;
                     if (isOver != isExit)
                    {
                         Play();
                     }
                 }
             }
         });




    }

    void Play()
    {
        AudioManager.Ins.PlayWithParams(this.AudioPath);
    }
}
