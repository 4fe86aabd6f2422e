using Newtonsoft.Json;
using System.Net;
using System.Text;

namespace ElreRex
{
    /// <summary>
    /// The central API: POSTs the parameters object as JSON to {ApiUrl}/{method} and returns the
    /// reply body.
    /// </summary>
    public class Class2
    {
        public string api_Process(string method, object parameters)
        {
            using (WebClient client = new WebClient())
            {
                client.Encoding = Encoding.UTF8;
                client.Headers[HttpRequestHeader.ContentType] = "application/json";
                return client.UploadString(Properties.Settings.Default.ApiUrl.TrimEnd('/') + "/" + method, JsonConvert.SerializeObject(parameters));
            }
        }
    }
}
