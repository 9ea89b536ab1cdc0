// Stand-in for the Unity engine's MonoBehaviour and coroutines: lifecycle messages are found by
// name and called by Engine; coroutines resume on null, WaitForSeconds, WWW, other coroutines
// and nested enumerators.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool _awoken, _started, _enabledCalled;
        internal readonly List<Coroutine> _coroutines = new List<Coroutine>();

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            // The object's active state and the behaviour's enabled flag are not checked here, so
            // a coroutine starts on an inactive object, while Unity logs an error and does not
            // start it.
            Coroutine c = new Coroutine(routine);
            _coroutines.Add(c);
            c.Step();
            return c;
        }
        public void StopCoroutine(Coroutine routine) { if (routine != null) routine.Done = true; }
        public static void print(object message) { Debug.Log(message); }
        public void StopCoroutine(IEnumerator routine)
        {
            foreach (Coroutine c in _coroutines) if (c.Root == routine) c.Done = true;
        }
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float Seconds;
        public WaitForSeconds(float seconds) { Seconds = seconds; }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly IEnumerator Root;
        private readonly Stack<IEnumerator> _stack = new Stack<IEnumerator>();
        private object _waitOn;
        private float _resumeAt;
        internal bool Done;

        internal Coroutine(IEnumerator routine)
        {
            Root = routine;
            _stack.Push(routine);
        }

        /// <summary>Whether what the coroutine yielded lets it go on now.</summary>
        internal bool Ready()
        {
            if (_waitOn == null) return true;
            if (_waitOn is WaitForSeconds) return Time.time >= _resumeAt;
            if (_waitOn is Coroutine) return ((Coroutine)_waitOn).Done;
            if (_waitOn is WWW) return ((WWW)_waitOn).isDone;
            return true;
        }

        internal void Step()
        {
            while (!Done && _stack.Count > 0)
            {
                IEnumerator top = _stack.Peek();
                if (!top.MoveNext())
                {
                    _stack.Pop();
                    continue;
                }
                object y = top.Current;
                if (y is IEnumerator)
                {
                    _stack.Push((IEnumerator)y);
                    continue;
                }
                _waitOn = y;
                if (y is WaitForSeconds) _resumeAt = Time.time + ((WaitForSeconds)y).Seconds;
                return;
            }
            Done = true;
        }
    }
}
