// A stand-in for the Unity engine's UnityEngine.Networking: a form POSTed through System.Net.Http
using System;
using System.Net.Http;

namespace UnityEngine.Networking
{
    public class UnityWebRequest
    {
        static HttpClient client = new();

        string url;
        WWWForm form;

        public static UnityWebRequest Post(string uri, WWWForm form)
        {
            return new UnityWebRequest { url = uri, form = form };
        }

        // Sends the form's fields as application/x-www-form-urlencoded and returns once the request has completed
        public UnityWebRequest SendWebRequest()
        {
            try
            {
                client.Send(new HttpRequestMessage(HttpMethod.Post, url) { Content = new FormUrlEncodedContent(form.fields) }).Dispose();
            }
            catch (Exception e)
            {
                Console.Error.WriteLine($"UnityWebRequest to '{url}' failed: {e.Message}");
            }
            return this;
        }
    }
}
