// Stand-in for the Unity engine's WWW and WWWForm: real HTTP through HttpClient and file:// reads,
// polled through isDone, error, text and bytes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWWForm
    {
        internal readonly List<KeyValuePair<string, string>> Fields = new List<KeyValuePair<string, string>>();
        public void AddField(string fieldName, string value) { Fields.Add(new KeyValuePair<string, string>(fieldName, value)); }
        public void AddField(string fieldName, int i) { AddField(fieldName, i.ToString()); }
    }

    public class WWW : IDisposable
    {
        private static readonly HttpClient _http = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };
        private readonly Task _task;
        private byte[] _bytes = new byte[0];
        private string _error;

        public string url { get; private set; }

        public WWW(string url) : this(url, (WWWForm)null) { }

        public WWW(string url, WWWForm form)
        {
            this.url = url;
            _task = Task.Run(async () =>
            {
                try
                {
                    if (url.StartsWith("file://"))
                    {
                        string path = url.Substring("file://".Length);
                        while (path.StartsWith("//")) path = path.Substring(1);
                        _bytes = File.ReadAllBytes(path);
                        return;
                    }
                    HttpResponseMessage r = form == null
                        ? await _http.GetAsync(url)
                        : await _http.PostAsync(url, new FormUrlEncodedContent(form.Fields));
                    _bytes = await r.Content.ReadAsByteArrayAsync();
                    if (!r.IsSuccessStatusCode) _error = (int)r.StatusCode + " " + r.ReasonPhrase;
                }
                catch (Exception e)
                {
                    _error = e.Message;
                }
            });
        }

        public bool isDone { get { return _task.IsCompleted; } }
        /// <summary>
        /// Only 0 or 1 here; Unity's WWW reports the fraction downloaded so far.
        /// </summary>
        public float progress { get { return isDone ? 1f : 0f; } }
        public string error { get { return isDone ? _error : null; } }
        public byte[] bytes { get { return isDone ? _bytes : new byte[0]; } }
        public string text { get { return isDone ? Encoding.UTF8.GetString(_bytes) : ""; } }
        public AssetBundle assetBundle { get { return isDone && _error == null ? AssetBundle.FromBytes(_bytes) : null; } }
        public void Dispose() { }
    }
}
