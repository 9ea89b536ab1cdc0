// Stand-in for the Unity engine's event system: pointer and selection event data, the handler
// interfaces, EventTrigger, and ExecuteEvents, through which the host's pointer delivers down,
// drag, up and click to an object (or the nearest parent that handles them).
using System;
using System.Collections.Generic;

namespace UnityEngine.EventSystems
{
    public class BaseEventData
    {
        public bool used { get; private set; }
        public void Use() { used = true; }
    }

    public class PointerEventData : BaseEventData
    {
        public GameObject pointerPress { get; set; }
        public GameObject pointerDrag { get; set; }
        public Vector2 position { get; set; }
        public Vector2 delta { get; set; }
    }

    public interface IEventSystemHandler { }
    public interface IPointerEnterHandler : IEventSystemHandler { void OnPointerEnter(PointerEventData eventData); }
    public interface IPointerExitHandler : IEventSystemHandler { void OnPointerExit(PointerEventData eventData); }
    public interface IPointerDownHandler : IEventSystemHandler { void OnPointerDown(PointerEventData eventData); }
    public interface IPointerUpHandler : IEventSystemHandler { void OnPointerUp(PointerEventData eventData); }
    public interface IPointerClickHandler : IEventSystemHandler { void OnPointerClick(PointerEventData eventData); }
    public interface IDragHandler : IEventSystemHandler { void OnDrag(PointerEventData eventData); }
    public interface ISelectHandler : IEventSystemHandler { void OnSelect(BaseEventData eventData); }
    public interface IUpdateSelectedHandler : IEventSystemHandler { void OnUpdateSelected(BaseEventData eventData); }

    /// <summary>
    /// Unlike Unity's EventTrigger, whose handlers pass each event to the entries in its triggers
    /// list, this stub has no triggers list and its handlers have empty bodies, so an event reaches
    /// nothing unless a subclass overrides the handler. It also implements fewer handler interfaces
    /// than Unity's, for example no drop or scroll.
    /// </summary>
    public class EventTrigger : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler, IPointerDownHandler, IPointerUpHandler,
        IPointerClickHandler, IDragHandler, ISelectHandler, IUpdateSelectedHandler
    {
        public virtual void OnPointerEnter(PointerEventData eventData) { }
        public virtual void OnPointerExit(PointerEventData eventData) { }
        public virtual void OnPointerDown(PointerEventData eventData) { }
        public virtual void OnPointerUp(PointerEventData eventData) { }
        public virtual void OnPointerClick(PointerEventData eventData) { }
        public virtual void OnDrag(PointerEventData eventData) { }
        public virtual void OnSelect(BaseEventData eventData) { }
        public virtual void OnUpdateSelected(BaseEventData eventData) { }
    }

    public static class ExecuteEvents
    {
        /// <summary>Calls the handlers of type T on the nearest active object from target up that
        /// has one enabled; returns that object, or null.</summary>
        public static GameObject ExecuteHierarchy<T>(GameObject target, BaseEventData data, Action<T, BaseEventData> functor)
            where T : IEventSystemHandler
        {
            for (Transform t = target == null ? null : target.transform; t != null; t = t.parent)
            {
                var handlers = new List<T>();
                foreach (T h in t.gameObject.GetComponents<T>())
                {
                    Behaviour b = h as Behaviour;
                    if (b == null || b.isActiveAndEnabled) handlers.Add(h);
                }
                if (handlers.Count == 0) continue;
                foreach (T h in handlers) functor(h, data);
                return t.gameObject;
            }
            return null;
        }
    }
}
