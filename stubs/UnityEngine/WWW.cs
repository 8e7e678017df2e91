// Stands in for Unity 4's WWW and WWWForm: a real HTTP GET/POST (HttpClient) or file read, started at
// construction and finished on a worker thread. WWW.hostMap points the game's fixed hosts at local servers.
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
        internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
        public void AddField(string fieldName, string value) { fields.Add(new KeyValuePair<string, string>(fieldName, value)); }
    }

    public class WWW : IDisposable
    {
        /// <summary>Host (or host:port) -> "127.0.0.1:port". A mapped URL is fetched over plain http.</summary>
        public static Dictionary<string, string> hostMap = new Dictionary<string, string>();
        static readonly HttpClient http = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };

        volatile bool done;
        string err;
        byte[] data;

        public string url { get; private set; }

        public WWW(string url) : this(url, null) { }
        public WWW(string url, WWWForm form)
        {
            this.url = url;
            Task.Run(() => Fetch(url, form));
        }

        async Task Fetch(string url, WWWForm form)
        {
            try
            {
                Uri uri;
                if (!Uri.TryCreate(url, UriKind.Absolute, out uri) || uri.IsFile)
                {
                    string path = uri != null && uri.IsFile ? uri.LocalPath : url.StartsWith("file://") ? url.Substring(7) : url;
                    data = File.ReadAllBytes(path);
                    return;
                }
                string mapped;
                if (hostMap.TryGetValue(uri.Authority, out mapped) || hostMap.TryGetValue(uri.Host, out mapped))
                    uri = new Uri("http://" + mapped + uri.PathAndQuery);
                HttpResponseMessage res = form == null ? await http.GetAsync(uri)
                    : await http.PostAsync(uri, new FormUrlEncodedContent(form.fields));
                data = await res.Content.ReadAsByteArrayAsync();
                if (!res.IsSuccessStatusCode) err = (int)res.StatusCode + " " + res.ReasonPhrase;
            }
            catch (Exception e) { err = e.Message; }
            finally { done = true; }
        }

        public bool isDone { get { return done; } }
        public string error { get { return done ? err : null; } }
        public byte[] bytes { get { return done && data != null ? data : new byte[0]; } }
        public string text { get { return Encoding.UTF8.GetString(bytes); } }
        public int bytesDownloaded { get { return bytes.Length; } }
        /// <summary>
        /// The body is empty here, unlike Unity's WWW, whose Dispose stops a running download. The
        /// fetch goes on and still sets the fields.
        /// </summary>
        public void Dispose() { }
    }
}
