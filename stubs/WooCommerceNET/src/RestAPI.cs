// A stand-in for the WooCommerceNET library (not served here): the REST transport that 001's MyRestAPI subclasses.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace WooCommerceNET
{
    /// <summary>
    /// Talks JSON over HTTP to a WooCommerce REST API whose base URL ends in wp-json/wc/v3.
    /// Every request carries the consumer key and secret as a Basic authorization header, on a connection of its own
    /// (a kept-alive one that the shop has closed in the meantime made a request fail now and then).
    /// An HTTP error status reaches the caller as an HttpRequestException whose message holds the status and the shop's answer.
    /// </summary>
    public class RestAPI
    {
        private readonly string url;
        private readonly string key;
        private readonly string secret;
        private static readonly HttpClient Client = new HttpClient();

        public RestAPI(string url, string key, string secret)
        {
            if (string.IsNullOrEmpty(url) || !url.TrimEnd('/').EndsWith("wc/v3", StringComparison.OrdinalIgnoreCase))
                throw new ArgumentException("Unknown WooCommerce REST API version: the url must end in wp-json/wc/v3.", nameof(url));
            this.url = url.TrimEnd('/');
            this.key = key;
            this.secret = secret;
        }

        /// <summary>Turns a request body into JSON; unset (null) members are left out.</summary>
        public virtual string SerializeJSon<T>(T t)
        {
            return JsonConvert.SerializeObject(t, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });
        }

        /// <summary>Reads a response body into T.</summary>
        public virtual T DeserializeJSon<T>(string jsonString)
        {
            return JsonConvert.DeserializeObject<T>(jsonString);
        }

        internal async Task<string> SendHttpClientRequest(string endpoint, string method, string body, Dictionary<string, string> parms)
        {
            var query = new List<string>();
            if (parms != null)
                query.AddRange(parms.Select(p => Uri.EscapeDataString(p.Key) + "=" + Uri.EscapeDataString(p.Value ?? "")));

            using (var request = new HttpRequestMessage(new HttpMethod(method), url + "/" + endpoint + (query.Count > 0 ? "?" + string.Join("&", query) : "")))
            {
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                request.Headers.ConnectionClose = true;
                request.Headers.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(Encoding.UTF8.GetBytes(key + ":" + secret)));
                if (body != null)
                    request.Content = new StringContent(body, Encoding.UTF8, "application/json");
                using (var response = await Client.SendAsync(request).ConfigureAwait(false))
                {
                    var answer = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                    if (!response.IsSuccessStatusCode)
                        throw new HttpRequestException((int)response.StatusCode + " " + response.ReasonPhrase + ": " + answer);
                    return answer;
                }
            }
        }
    }
}
