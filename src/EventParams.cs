/*
 * Bundles an event's target object with its pointer or base data.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class EventParams
{
    public GameObject Current;

    public PointerEventData EventData;

    public BaseEventData BaseEventData;
}
