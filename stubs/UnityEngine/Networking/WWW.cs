// Stand-in for UnityEngine's WWW, WWWForm and JsonUtility: WWW really does HTTP (HttpClient);
// `yield return www` waits for the reply. JsonUtility really reads public fields of [Serializable]
// classes, nested objects and List<T>.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWWForm
    {
        internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
        public void AddField(string fieldName, string value) { fields.Add(new KeyValuePair<string, string>(fieldName, value ?? "")); }
        public void AddField(string fieldName, int i) { AddField(fieldName, i.ToString()); }
    }

    public class WWW : CustomYieldInstruction
    {
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
        /// <summary>How long a frame waits for a reply before it goes on (real seconds).</summary>
        public static int WaitMilliseconds = 10000;
        readonly Task<HttpResponseMessage> request;
        string body = "", failure;
        bool finished;

        public WWW(string url)
        {
            this.url = url;
            request = client.GetAsync(url);
        }
        public WWW(string url, WWWForm form)
        {
            this.url = url;
            request = client.PostAsync(url, new FormUrlEncodedContent(form.fields));
        }
        public string url { get; private set; }

        // the loop is driven faster than real time: a frame waits here for the reply
        void Finish()
        {
            if (finished) return;
            try
            {
                if (!request.Wait(WaitMilliseconds)) { failure = "Request timeout"; return; }
                HttpResponseMessage r = request.Result;
                body = r.Content.ReadAsStringAsync().Result;
                if (!r.IsSuccessStatusCode) failure = (int)r.StatusCode + " " + r.ReasonPhrase;
            }
            catch (AggregateException e) { failure = e.InnerException != null ? e.InnerException.Message : e.Message; }
            finally { finished = true; }
        }
        public bool isDone { get { Finish(); return finished; } }
        public string text { get { Finish(); return body; } }
        public string error { get { Finish(); return failure; } }
        public override bool keepWaiting { get { return !isDone; } }
    }

    public static class JsonUtility
    {
        static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };
        public static T FromJson<T>(string json)
        {
            try { return JsonSerializer.Deserialize<T>(json, options); }
            catch (JsonException e) { throw new ArgumentException("JSON parse error: " + e.Message); }
        }
    }
}

namespace UnityEngine.Networking { internal static class NamespaceMarker { } }
