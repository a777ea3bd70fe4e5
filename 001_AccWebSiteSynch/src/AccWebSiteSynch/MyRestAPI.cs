using Newtonsoft.Json;
using WooCommerceNET;

namespace AccWebSiteSynch
{
    /// <summary>
    /// The shop's REST transport with JSON through Json.NET: unset members are left out of what is sent.
    /// </summary>
    public class MyRestAPI : RestAPI
    {
        static readonly JsonSerializerSettings settings = new JsonSerializerSettings
        {
            NullValueHandling = NullValueHandling.Ignore,
            MissingMemberHandling = MissingMemberHandling.Ignore
        };

        public MyRestAPI(string url, string key, string secret) : base(url, key, secret)
        {
        }

        public override string SerializeJSon<T>(T t)
        {
            return JsonConvert.SerializeObject(t, settings);
        }

        public override T DeserializeJSon<T>(string jsonString)
        {
            return JsonConvert.DeserializeObject<T>(jsonString, settings);
        }
    }
}
