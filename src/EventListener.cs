/*
 * Subclasses EventTrigger and routes each handled pointer or selection callback to a single
 * delegate and then to every handler in its matching list, in list order. Get returns the object's
 * existing listener or adds one with AddTBComponent. Drag events feed onMove. The overrides do not
 * call base, so the inherited EventTrigger handling for these events does not run. Events without
 * an override fall through to the base class.
 */
using Assets.Scripts.Tools;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public class EventListener : EventTrigger
{
    public delegate void VoidDelegate(PointerEventData go);

    public delegate void VoidDelegateBase(BaseEventData go);

    /// <summary>
    /// Each event has a single replaceable delegate plus a list, so several handlers can be added
    /// without combining delegates.
    /// </summary>
    public VoidDelegate onClick;

    public List<VoidDelegate> onClickList = new List<VoidDelegate>();
    public VoidDelegate onDown;

    public List<VoidDelegate> onDownList = new List<VoidDelegate>();
    public VoidDelegate onEnter;

    public List<VoidDelegate> onEnterList = new List<VoidDelegate>();
    public VoidDelegate onExit;

    public List<VoidDelegate> onExitList = new List<VoidDelegate>();
    public VoidDelegate onMove;

    public List<VoidDelegate> onMoveList = new List<VoidDelegate>();
    public VoidDelegate onUp;

    public List<VoidDelegate> onUpList = new List<VoidDelegate>();
    public VoidDelegateBase onSelect;

    public List<VoidDelegateBase> onSelectList = new List<VoidDelegateBase>();
    public VoidDelegateBase onUpdateSelect;

    public List<VoidDelegateBase> onUpdateSelectList = new List<VoidDelegateBase>();

    /// <summary>
    /// A null object is logged and yields null, so callers must check before assigning handlers.
    /// </summary>
    public static EventListener Get(GameObject go)
    {
        if (go == null)
        {
            Debug.Log("EventListener.Get Failed , go is null");
            return null;
        }
        EventListener eventListener = go.GetComponent<EventListener>();
        if (eventListener == null)
        {
            // The component is added by its name string; the cast gives null if the added
            // component is not an EventListener.
            eventListener = (go.AddTBComponent("EventListener") as EventListener);
        }
        return eventListener;
    }

    public override void OnPointerClick(PointerEventData eventData)
    {
        if (onClick != null)
        {
            onClick(eventData);
        }
        if (onClickList.Count > 0)
        {
            // The list is enumerated directly, so a handler that adds to or removes from this list
            // during the call makes the enumerator throw.
            foreach (VoidDelegate handler in onClickList)
            {
                handler(eventData);
            }
        }
    }

    public override void OnPointerDown(PointerEventData eventData)
    {
        if (onDown != null)
        {
            onDown(eventData);
        }
        if (onDownList.Count > 0)
        {
            foreach (VoidDelegate handler in onDownList)
            {
                handler(eventData);
            }
        }
    }

    public override void OnPointerEnter(PointerEventData eventData)
    {
        if (onEnter != null)
        {
            onEnter(eventData);
        }
        if (onEnterList.Count > 0)
        {
            foreach (VoidDelegate handler in onEnterList)
            {
                handler(eventData);
            }
        }
    }

    public override void OnPointerExit(PointerEventData eventData)
    {
        if (onExit != null)
        {
            onExit(eventData);
        }
        if (onExitList.Count > 0)
        {
            foreach (VoidDelegate handler in onExitList)
            {
                handler(eventData);
            }
        }
    }

    public override void OnPointerUp(PointerEventData eventData)
    {
        if (onUp != null)
        {
            onUp(eventData);
        }
        if (onUpList.Count > 0)
        {
            foreach (VoidDelegate handler in onUpList)
            {
                handler(eventData);
            }
        }
    }

    public override void OnSelect(BaseEventData eventData)
    {
        if (onSelect != null)
        {
            onSelect(eventData);
        }
        if (onSelectList.Count > 0)
        {
            foreach (VoidDelegateBase handler in onSelectList)
            {
                handler(eventData);
            }
        }
    }

    public override void OnUpdateSelected(BaseEventData eventData)
    {
        if (onUpdateSelect != null)
        {
            onUpdateSelect(eventData);
        }
        if (onUpdateSelectList.Count > 0)
        {
            foreach (VoidDelegateBase handler in onUpdateSelectList)
            {
                handler(eventData);
            }
        }
    }

    /// <summary>
    /// Drag is reported through onMove and onMoveList.
    /// </summary>
    public override void OnDrag(PointerEventData eventData)
    {
        if (onMove != null)
        {
            onMove(eventData);
        }
        if (onMoveList.Count > 0)
        {
            foreach (VoidDelegate handler in onMoveList)
            {
                handler(eventData);
            }
        }
    }
}
