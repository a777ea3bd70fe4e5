// A stand-in for the WooCommerceNET library (not served here): the order and customer DTOs, with the members 001 reads and writes.
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using WooCommerceNET.Base;

namespace WooCommerceNET.WooCommerce.v3
{
    public class Order
    {
        public int? id { get; set; }
        public string status { get; set; }
        public DateTime? date_created { get; set; }
        public DateTime? date_modified { get; set; }
        public int? customer_id { get; set; }
        [JsonConverter(typeof(DecimalStringConverter))] public decimal? total { get; set; }
        [JsonConverter(typeof(DecimalStringConverter))] public decimal? total_tax { get; set; }
        [JsonConverter(typeof(DecimalStringConverter))] public decimal? shipping_total { get; set; }
        public string payment_method { get; set; }
        public string payment_method_title { get; set; }
        public string transaction_id { get; set; }
        public string customer_note { get; set; }
        public Billing billing { get; set; }
        public Shipping shipping { get; set; }
        public List<OrderLineItem> line_items { get; set; }
        public List<OrderShippingLine> shipping_lines { get; set; }
        public List<OrderMeta> meta_data { get; set; }
    }

    public class OrderMeta : v2.ProductMeta
    {
    }

    public class OrderLineItem
    {
        public int? id { get; set; }
        public string name { get; set; }
        public int? product_id { get; set; }
        public int? variation_id { get; set; }
        public decimal? quantity { get; set; }
        public decimal? price { get; set; }
        [JsonConverter(typeof(DecimalStringConverter))] public decimal? total_tax { get; set; }
        public List<OrderMeta> meta_data { get; set; }
    }

    public class OrderShippingLine
    {
        public string method_title { get; set; }
    }

    /// <summary>A billing address (of an order or a customer).</summary>
    public class Billing
    {
        public string first_name { get; set; }
        public string last_name { get; set; }
        public string company { get; set; }
        public string address_1 { get; set; }
        public string address_2 { get; set; }
        public string city { get; set; }
        public string state { get; set; }
        public string postcode { get; set; }
        public string phone { get; set; }
    }

    /// <summary>A shipping address (of an order or a customer).</summary>
    public class Shipping
    {
        public string first_name { get; set; }
        public string last_name { get; set; }
        public string company { get; set; }
        public string address_1 { get; set; }
        public string address_2 { get; set; }
        public string city { get; set; }
        public string state { get; set; }
        public string postcode { get; set; }
    }

    public class Customer
    {
        public int? id { get; set; }
        public string email { get; set; }
        public string first_name { get; set; }
        public string last_name { get; set; }
        public string username { get; set; }
        public Billing billing { get; set; }
        public Shipping shipping { get; set; }
    }
}
