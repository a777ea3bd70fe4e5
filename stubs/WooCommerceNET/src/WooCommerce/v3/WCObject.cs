// A stand-in for the WooCommerceNET library (not served here): the entry object of the v3 REST API.
using System;
using System.Collections;
using System.Collections.Generic;
using WooCommerceNET.Base;

namespace WooCommerceNET.WooCommerce.v3
{
    /// <summary>The resources of a shop's wp-json/wc/v3 API, reached through one RestAPI.</summary>
    public class WCObject
    {
        /// <summary>
        /// When set, every meta_data value read from the shop is passed through it as (key, value)
        /// and replaced by what it returns. It applies to all WCObject instances.
        /// </summary>
        public static Func<string, object, object> MetaValueProcessor { get; set; }

        public WCObject(RestAPI api)
        {
            if (api == null) throw new ArgumentNullException(nameof(api));
            Product = new WCProductItem(api);
            Order = new WCItem<Order>(api, "orders");
            Customer = new WCItem<Customer>(api, "customers");
            Category = new WCItem<ProductCategory>(api, "products/categories");
            ProductsTotals = new WCItem<ProductsTotals>(api, "reports/products/totals");
        }

        public WCProductItem Product { get; }
        public WCItem<Order> Order { get; }
        public WCItem<Customer> Customer { get; }
        public WCItem<ProductCategory> Category { get; }
        public WCItem<ProductsTotals> ProductsTotals { get; }

        internal static void ProcessMeta(object result)
        {
            if (MetaValueProcessor == null || result == null) return;
            if (result is IEnumerable list)
            {
                foreach (var item in list) ProcessMeta(item);
                return;
            }
            switch (result)
            {
                case BatchObject<Product> batch: ProcessMeta(batch.update); break;
                case Product p: Apply(p.meta_data); break;
                case Order o:
                    Apply(o.meta_data);
                    if (o.line_items != null)
                        foreach (var line in o.line_items) Apply(line?.meta_data);
                    break;
            }
        }

        private static void Apply<TMeta>(List<TMeta> metas) where TMeta : v2.ProductMeta
        {
            if (metas == null) return;
            foreach (var meta in metas)
                if (meta != null) meta.value = MetaValueProcessor(meta.key, meta.value);
        }
    }

    /// <summary>The products resource with its variations.</summary>
    public class WCProductItem : WCItem<Product>
    {
        public WCProductItem(RestAPI api) : base(api, "products")
        {
            Variations = new WCSubItem<Variation>(api, "products", "variations");
        }

        public WCSubItem<Variation> Variations { get; }
    }
}
