/*
 * Keeps one combined ListenerW delegate per event name. Adding combines a handler into it,
 * removing subtracts one, and dispatch calls every combined handler at once, in the order they
 * were added.
 */
using System;
using System.Collections.Generic;
using Assets.scripts.core.eventw;

namespace wing.eventw
{
    public class EventDispatch
    {
        protected Dictionary<string, ListenerW> dicEvents = new Dictionary<string, ListenerW>();

        public EventDispatch()
        {

        }

        public void addEventListener(string eventType, ListenerW func)
        {
            if (dicEvents.ContainsKey(eventType))
            {
                // Adding the same handler twice makes it run twice per dispatch.
                dicEvents[eventType] += func;
            }
            else
            {
                dicEvents[eventType] = func;
            }
        }

        public void removeEventListener(string eventType, ListenerW func)
        {
            if (dicEvents.ContainsKey(eventType))
            {
                dicEvents[eventType] -= func;
                // Subtracting the last handler leaves null, so the key is removed.
                if (dicEvents[eventType] == null)
                {
                    dicEvents.Remove(eventType);
                }
            }

        }


        public void dispatchEvent(EventW ev)
        {
            if (dicEvents.ContainsKey(ev.EventName) && dicEvents[ev.EventName] != null)
            {
                dicEvents[ev.EventName](ev);
            }
        }
        /// <summary>
        /// Uses the given name to pick listeners, ignoring ev.EventName.
        /// </summary>
        public void dispatchEvent(String eventName, EventW ev)
        {
            if (dicEvents.ContainsKey(eventName) && dicEvents[eventName] != null)
            {
                dicEvents[eventName](ev);
            }
        }
    }
}
