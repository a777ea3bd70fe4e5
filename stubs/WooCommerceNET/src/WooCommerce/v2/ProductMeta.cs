// A stand-in for the WooCommerceNET library (not served here): one meta_data entry.
namespace WooCommerceNET.WooCommerce.v2
{
    /// <summary>A meta_data entry. value is whatever the JSON held (text, number, or a JArray/JObject).</summary>
    public class ProductMeta
    {
        public int? id { get; set; }
        public string key { get; set; }
        public object value { get; set; }
    }
}
