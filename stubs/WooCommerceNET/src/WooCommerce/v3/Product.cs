// A stand-in for the WooCommerceNET library (not served here): the product-side DTOs, with the members 001 reads and writes.
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using WooCommerceNET.Base;

namespace WooCommerceNET.WooCommerce.v3
{
    public class Product
    {
        public int? id { get; set; }
        public string name { get; set; }
        public string type { get; set; }
        public string status { get; set; }
        public bool? featured { get; set; }
        public string catalog_visibility { get; set; }
        public string sku { get; set; }
        [JsonConverter(typeof(DecimalStringConverter))] public decimal? regular_price { get; set; }
        [JsonConverter(typeof(DecimalStringConverter))] public decimal? sale_price { get; set; }
        public bool? purchasable { get; set; }
        public bool? downloadable { get; set; }
        public int? download_limit { get; set; }
        public int? download_expiry { get; set; }
        public string tax_status { get; set; }
        public bool? manage_stock { get; set; }
        public int? stock_quantity { get; set; }
        public string stock_status { get; set; }
        public string backorders { get; set; }
        public bool? sold_individually { get; set; }
        public ProductDimension dimensions { get; set; }
        public bool? reviews_allowed { get; set; }
        public int? parent_id { get; set; }
        public int? menu_order { get; set; }
        public DateTime? date_created { get; set; }
        public List<ProductCategoryLine> categories { get; set; }
        public List<ProductImage> images { get; set; }
        public List<int> variations { get; set; }
        public List<v2.ProductMeta> meta_data { get; set; }
    }

    /// <summary>A category as listed inside a product.</summary>
    public class ProductCategoryLine
    {
        public int? id { get; set; }
    }

    public class ProductImage
    {
        public string src { get; set; }
    }

    /// <summary>Sent empty: 001 sets none of a product's dimensions.</summary>
    public class ProductDimension
    {
    }

    public class ProductBatch : BatchObject<Product>
    {
    }

    public class Variation
    {
        public int? id { get; set; }
        public string sku { get; set; }
        [JsonConverter(typeof(DecimalStringConverter))] public decimal? regular_price { get; set; }
        [JsonConverter(typeof(DecimalStringConverter))] public decimal? sale_price { get; set; }
        public bool? purchasable { get; set; }
        /// <summary>true, false, or the text "parent" (stock managed by the parent product).</summary>
        public object manage_stock { get; set; }
        public int? stock_quantity { get; set; }
        public string stock_status { get; set; }
        public DateTime? date_created { get; set; }
        public List<VariationAttribute> attributes { get; set; }
    }

    public class VariationAttribute
    {
        public string option { get; set; }
    }

    public class ProductCategory
    {
        public int? id { get; set; }
        public string name { get; set; }
        public int? parent { get; set; }
        public int? count { get; set; }
    }

    /// <summary>One row of reports/products/totals: the number of products of one type.</summary>
    public class ProductsTotals
    {
        public string total { get; set; }
    }
}
