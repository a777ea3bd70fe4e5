// A stand-in for the WooCommerceNET library (not served here): the endpoint objects behind WCObject's members.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace WooCommerceNET.Base
{
    /// <summary>One REST resource (e.g. "products"): read, list, create, update and batch update.</summary>
    public class WCItem<T>
    {
        protected readonly RestAPI API;
        protected readonly string Endpoint;

        public WCItem(RestAPI api, string endpoint)
        {
            API = api;
            Endpoint = endpoint;
        }

        public async Task<T> Get(int id, Dictionary<string, string> parms = null)
        {
            return Read<T>(await API.SendHttpClientRequest(Endpoint + "/" + id, "GET", null, parms).ConfigureAwait(false));
        }

        public async Task<List<T>> GetAll(Dictionary<string, string> parms = null)
        {
            return Read<List<T>>(await API.SendHttpClientRequest(Endpoint, "GET", null, parms).ConfigureAwait(false));
        }

        public async Task<T> Add(T item, Dictionary<string, string> parms = null)
        {
            return Read<T>(await API.SendHttpClientRequest(Endpoint, "POST", API.SerializeJSon(item), parms).ConfigureAwait(false));
        }

        public async Task<T> Update(int id, T item, Dictionary<string, string> parms = null)
        {
            return Read<T>(await API.SendHttpClientRequest(Endpoint + "/" + id, "PUT", API.SerializeJSon(item), parms).ConfigureAwait(false));
        }

        public async Task<BatchObject<T>> UpdateRange(BatchObject<T> items, Dictionary<string, string> parms = null)
        {
            return Read<BatchObject<T>>(await API.SendHttpClientRequest(Endpoint + "/batch", "POST", API.SerializeJSon(items), parms).ConfigureAwait(false));
        }

        protected TResult Read<TResult>(string json)
        {
            var result = API.DeserializeJSon<TResult>(json);
            WooCommerce.v3.WCObject.ProcessMeta(result);
            return result;
        }
    }

    /// <summary>A resource under a parent (e.g. a product's "variations").</summary>
    public class WCSubItem<T>
    {
        protected readonly RestAPI API;
        protected readonly string ParentEndpoint;
        protected readonly string Endpoint;

        public WCSubItem(RestAPI api, string parentEndpoint, string endpoint)
        {
            API = api;
            ParentEndpoint = parentEndpoint;
            Endpoint = endpoint;
        }

        public async Task<List<T>> GetAll(object parentId, Dictionary<string, string> parms = null)
        {
            return Read<List<T>>(await API.SendHttpClientRequest(Path(parentId), "GET", null, parms).ConfigureAwait(false));
        }

        public async Task<BatchObject<T>> UpdateRange(object parentId, BatchObject<T> items, Dictionary<string, string> parms = null)
        {
            return Read<BatchObject<T>>(await API.SendHttpClientRequest(Path(parentId) + "/batch", "POST", API.SerializeJSon(items), parms).ConfigureAwait(false));
        }

        private string Path(object parentId)
        {
            return ParentEndpoint + "/" + Convert.ToString(parentId, CultureInfo.InvariantCulture) + "/" + Endpoint;
        }

        private TResult Read<TResult>(string json)
        {
            var result = API.DeserializeJSon<TResult>(json);
            WooCommerce.v3.WCObject.ProcessMeta(result);
            return result;
        }
    }

    /// <summary>The body and the answer of a batch request.</summary>
    public class BatchObject<T>
    {
        public List<T> update { get; set; }
    }

    /// <summary>WooCommerce sends and expects money amounts as JSON strings ("15000.5"); an empty string reads as null.</summary>
    internal class DecimalStringConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType) => objectType == typeof(decimal?) || objectType == typeof(decimal);

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            writer.WriteValue(((decimal)value).ToString(CultureInfo.InvariantCulture));
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null) return null;
            var text = Convert.ToString(reader.Value, CultureInfo.InvariantCulture);
            if (string.IsNullOrWhiteSpace(text)) return null;
            return decimal.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture);
        }
    }
}
