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
        readonly Task<HttpResponseMessage> request;
        string body = "";
        bool finished;

        public WWW(string url) { request = client.GetAsync(url); }
        public WWW(string url, WWWForm form) { request = client.PostAsync(url, new FormUrlEncodedContent(form.fields)); }

        // the loop is driven faster than real time: a frame waits here (up to 10 real seconds) for the reply
        void Finish()
        {
            if (finished) return;
            try
            {
                if (request.Wait(10000)) body = request.Result.Content.ReadAsStringAsync().Result;
            }
            catch (AggregateException) { }
            finally { finished = true; }
        }
        public bool isDone { get { Finish(); return finished; } }
        public string text { get { Finish(); return body; } }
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
