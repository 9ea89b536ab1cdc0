// Stand-in for the Unity engine's UnityEvent and UnityAction: listeners called in the order added,
// a listener already added is not added twice.
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);
    public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);

    public abstract class UnityEventBase
    {
        internal readonly List<System.Delegate> Listeners = new List<System.Delegate>();
        protected void Add(System.Delegate d) { if (d != null && !Listeners.Contains(d)) Listeners.Add(d); }
        public void RemoveAllListeners() { Listeners.Clear(); }
    }

    public class UnityEvent : UnityEventBase
    {
        public void AddListener(UnityAction call) { Add(call); }
        public void Invoke() { foreach (UnityAction a in Listeners.ToArray()) a(); }
    }

    public abstract class UnityEvent<T0> : UnityEventBase
    {
        public void AddListener(UnityAction<T0> call) { Add(call); }
        public void Invoke(T0 arg0) { foreach (UnityAction<T0> a in Listeners.ToArray()) a(arg0); }
    }
}
