// Stand-in for the Unity engine's Animation (clips named by the view, each with a length and the
// objects it switches on or off), AudioSource (plays nothing, logs "[sound] <clip>"), renderers,
// Canvas and the Android bridge classes, which exist for the compiler only: off Android the game
// never reaches them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
    public class AnimationClip : Object
    {
        public float length { get; set; }
    }

    public class AnimationState
    {
        public AnimationClip clip { get; internal set; }
        public string name { get { return clip.name; } }
        public float length { get { return clip.length; } }
        internal float EndsAt = -1f;
    }

    public class Animation : Behaviour, IEnumerable
    {
        private readonly List<AnimationState> _queue = new List<AnimationState>();
        // The clips as the view gives them, which Instantiate copies; a copy makes its own states
        // from them.
        private string _clips = "";
        [NonSerialized] private List<AnimationState> _made;

        private List<AnimationState> _states
        {
            get
            {
                if (_made != null) return _made;
                _made = new List<AnimationState>();
                foreach (string part in _clips.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string[] nl = part.Split(':');
                    float len = nl.Length > 1 ? float.Parse(nl[1], CultureInfo.InvariantCulture) : 1f;
                    _made.Add(new AnimationState { clip = new AnimationClip { name = nl[0].Trim(), length = len } });
                }
                return _made;
            }
        }

        /// <summary>The clips a view gives: "name:length;name:length" (seconds).</summary>
        public string clips
        {
            get { return _clips; }
            set
            {
                _clips = value;
                _made = null;
            }
        }

        /// <summary>The objects a view's clips switch, as the view gives them: "clip:path;clip:!path"
        /// (on, or off with !), a path looked up from this object, then from each parent. A clip
        /// switches them as it is played or queued.</summary>
        public string switches = "";

        private void Switch(string name)
        {
            foreach (string part in switches.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] cp = part.Split(':');
                if (cp[0].Trim() != name) continue;
                string path = cp[1].Trim();
                bool on = !path.StartsWith("!");
                path = path.TrimStart('!');
                for (Transform t = transform; t != null; t = t.parent)
                {
                    Transform target = t.Find(path);
                    if (target == null) continue;
                    target.gameObject.SetActive(on);
                    break;
                }
            }
        }

        public AnimationClip clip { get { return _states.Count > 0 ? _states[0].clip : null; } }
        public AnimationState this[string name] { get { return _states.Find(s => s.name == name); } }
        public IEnumerator GetEnumerator() { return _states.GetEnumerator(); }

        private void Tick()
        {
            foreach (AnimationState s in _states)
            {
                if (s.EndsAt >= 0 && Time.time >= s.EndsAt) s.EndsAt = -1f;
            }
            _states.RemoveAll(s => s.EndsAt < 0 && !_queue.Contains(s) && s.name.EndsWith(" - Queued Clone"));
            if (_queue.Count > 0 && !Playing())
            {
                AnimationState next = _queue[0];
                _queue.RemoveAt(0);
                next.EndsAt = Time.time + next.length;
            }
        }

        private bool Playing() { foreach (AnimationState s in _states) if (s.EndsAt >= 0 && Time.time < s.EndsAt) return true; return false; }
        public bool isPlaying { get { Tick(); return Playing(); } }
        public bool IsPlaying(string name)
        {
            Tick();
            AnimationState s = this[name];
            return s != null && s.EndsAt >= 0 && Time.time < s.EndsAt;
        }
        public bool Play() { return clip != null && Play(clip.name); }
        public bool Play(string name)
        {
            AnimationState s = this[name];
            if (s == null) return false;
            foreach (AnimationState o in _states) o.EndsAt = -1f;
            _queue.Clear();
            s.EndsAt = Time.time + s.length;
            Switch(name);
            return true;
        }
        /// <summary>Plays a copy of the clip named "name - Queued Clone" once the others end, so
        /// IsPlaying(name) does not see it.</summary>
        public AnimationState PlayQueued(string name)
        {
            Tick();
            AnimationState s = this[name];
            if (s == null) return null;
            var q = new AnimationState { clip = new AnimationClip { name = name + " - Queued Clone", length = s.length } };
            _states.Add(q);
            Switch(name);
            if (Playing()) _queue.Add(q);
            else q.EndsAt = Time.time + q.length;
            return q;
        }
        public void Stop()
        {
            foreach (AnimationState s in _states) s.EndsAt = -1f;
            _queue.Clear();
        }
        public void Stop(string name) { AnimationState s = this[name]; if (s != null) s.EndsAt = -1f; }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f;
        public bool loop;
        public bool playOnAwake;
        public float time;
        public bool isPlaying { get; private set; }
        public void Play()
        {
            isPlaying = true;
            Debug.Log("[sound] " + (clip == null ? "(no clip)" : clip.name));
        }
        public void Stop() { isPlaying = false; }
    }

    public class Renderer : Component
    {
        private Material[] _materials = { new Material { name = "Default-Material" } };
        public bool enabled = true;
        public int sortingOrder;
        public Material material { get { return _materials[0]; } set { _materials[0] = value; } }
        public Material[] materials { get { return _materials; } set { _materials = value; } }
    }

    public class MeshRenderer : Renderer { }

    public class Canvas : Behaviour
    {
        public bool overrideSorting;
        public int sortingOrder;
    }

    public class AndroidJavaObject : IDisposable
    {
        public AndroidJavaObject(string className, params object[] args)
        {
            throw new PlatformNotSupportedException("AndroidJavaObject exists on Android only");
        }
        public void Call(string method, params object[] args) { }
        public T GetStatic<T>(string field) { return default(T); }
        public void Dispose() { }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}
