// A stand-in for the Unity engine's UnityEngine.Networking: a form POSTed through System.Net.Http
using System;
using System.Net.Http;

namespace UnityEngine.Networking
{
    public class UnityWebRequest
    {
        static HttpClient client = new();

        public enum Result { Success, ConnectionError, ProtocolError }

        public Result result;
        public string error;

        string url;
        WWWForm form;

        public static UnityWebRequest Post(string uri, WWWForm form)
        {
            return new UnityWebRequest { url = uri, form = form };
        }

        // Sends the form's fields as application/x-www-form-urlencoded and returns once the request has completed, its result set
        public UnityWebRequest SendWebRequest()
        {
            try
            {
                using var response = client.Send(new HttpRequestMessage(HttpMethod.Post, url) { Content = new FormUrlEncodedContent(form.fields) });
                result = response.IsSuccessStatusCode ? Result.Success : Result.ProtocolError;
                error = response.IsSuccessStatusCode ? null : $"HTTP/1.1 {(int)response.StatusCode} {response.ReasonPhrase}";
            }
            catch (Exception e)
            {
                result = Result.ConnectionError;
                error = e.Message;
            }
            // Returns itself, finished; Unity returns an asynchronous operation instead.
            return this;
        }
    }
}
