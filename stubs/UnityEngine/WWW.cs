// Stand-in for the Unity 4 engine (UnityEngine), not the engine's code: WWW and WWWForm as real
// HTTP requests through the framework's HttpClient. The URLs stay as the scripts name them; when
// the environment variable GAME_WEB_SERVER holds a base address (the web-server stand-in in
// stubs/WebServer, e.g. http://127.0.0.1:8123), every request goes there instead, with the
// script's host in the Host header.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    public sealed class WWWForm
    {
        internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
        public void AddField(string fieldName, string value) => fields.Add(new KeyValuePair<string, string>(fieldName, value));
    }

    public sealed class WWW
    {
        public const string ServerVariable = "GAME_WEB_SERVER";
        static readonly TimeSpan Timeout = TimeSpan.FromSeconds(10);
        static readonly HttpClient client = new HttpClient(new HttpClientHandler { UseProxy = false }) { Timeout = Timeout };
        readonly Task<(string text, string error)> request;

        /// <summary>Starts a GET at once.</summary>
        public WWW(string url) : this(url, null) { }

        /// <summary>Starts a POST of the form's fields at once.</summary>
        public WWW(string url, WWWForm form)
        {
            request = Send(url, form);
        }

        public bool isDone => request.IsCompleted;
        public string text => isDone ? request.Result.text : "";
        /// <summary>Null on success; else the status or the failure.</summary>
        public string error => isDone ? request.Result.error : null;

        internal void Wait() => request.Wait(Timeout);

        static async Task<(string, string)> Send(string url, WWWForm form)
        {
            try
            {
                var uri = new Uri(url);
                string server = Environment.GetEnvironmentVariable(ServerVariable);
                var message = new HttpRequestMessage(form == null ? HttpMethod.Get : HttpMethod.Post,
                    string.IsNullOrEmpty(server) ? uri : new Uri(new Uri(server), uri.PathAndQuery));
                if (!string.IsNullOrEmpty(server)) message.Headers.Host = uri.Authority;
                if (form != null) message.Content = new FormUrlEncodedContent(form.fields);
                using (var response = await client.SendAsync(message).ConfigureAwait(false))
                {
                    string body = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                    return response.IsSuccessStatusCode ? (body, null) : (body, (int)response.StatusCode + " " + response.ReasonPhrase);
                }
            }
            catch (Exception e)
            {
                return ("", e.Message);
            }
        }
    }
}
