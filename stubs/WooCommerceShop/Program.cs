// A stand-in for a WooCommerce shop (a WordPress site can't be had here): its REST API wp-json/wc/v3 on 127.0.0.1, data kept in one JSON file.
using System.Globalization;
using System.Net;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace WooCommerceShop;

/// <summary>
/// Serves what WooCommerceNET asks of a shop: products (list, get, create, update, batch update), a product's variations
/// (list, batch update), orders (list, get, update), customers (list), product categories (list) and
/// reports/products/totals. Lists filter, sort and page for real and send X-WP-Total / X-WP-TotalPages.
/// A request must carry the consumer key and secret (Basic authorization, or consumer_key/consumer_secret in the query),
/// else it gets 401. Every change is written back to the data file at once and sets date_modified.
/// </summary>
public static class Program
{
    const string Base = "/wp-json/wc/v3/";
    static readonly JsonSerializerOptions FileJson = new() { WriteIndented = true, Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };
    static readonly JsonSerializerOptions WireJson = new() { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };
    static readonly string[] Collections = { "products", "variations", "categories", "customers", "orders" };
    static readonly HashSet<string> ReadOnly = new() { "id", "parent_id", "price", "purchasable", "variations", "date_created", "date_created_gmt", "date_modified", "date_modified_gmt" };
    static readonly HashSet<string> Money = new() { "regular_price", "sale_price", "total", "total_tax", "shipping_total", "discount_total" };

    static string dataPath = "", key = "", secret = "";
    static JsonObject data = new();

    public static int Main(string[] args)
    {
        int port = 8089;
        for (int i = 0; i + 1 < args.Length; i += 2)
            switch (args[i])
            {
                case "--port": port = int.Parse(args[i + 1], CultureInfo.InvariantCulture); break;
                case "--data": dataPath = args[i + 1]; break;
                case "--key": key = args[i + 1]; break;
                case "--secret": secret = args[i + 1]; break;
            }
        if (dataPath == "" || key == "" || secret == "")
        {
            Console.Error.WriteLine("usage: WooCommerceShop --data shop.json --key ck_... --secret cs_... [--port 8089]");
            return 2;
        }
        data = JsonNode.Parse(File.ReadAllText(dataPath))!.AsObject();
        foreach (var name in Collections)
            if (data[name] is not JsonArray) data[name] = new JsonArray();

        var listener = new HttpListener();
        listener.Prefixes.Add($"http://127.0.0.1:{port}{Base}");
        listener.Start();
        Console.WriteLine($"WooCommerceShop: http://127.0.0.1:{port}{Base.TrimEnd('/')} serving {dataPath}");
        while (true)
        {
            var context = listener.GetContext();
            int status;
            try { status = Handle(context.Request, context.Response); }
            catch (JsonException ex) { status = Send(context.Response, 400, Error("rest_invalid_json", ex.Message, 400)); }
            catch (Exception ex) { status = Send(context.Response, 500, Error("internal_error", ex.Message, 500)); }
            Console.WriteLine($"{context.Request.HttpMethod} {context.Request.Url?.PathAndQuery} -> {status}");
        }
    }

    static int Handle(HttpListenerRequest req, HttpListenerResponse res)
    {
        var query = req.QueryString;
        if (!Authorized(req))
            return Send(res, 401, Error("woocommerce_rest_cannot_view", "Sorry, you cannot list resources.", 401));

        var path = req.Url!.AbsolutePath;
        var parts = (path.Length > Base.Length ? path[Base.Length..] : "").Trim('/').Split('/');
        string method = req.HttpMethod, route = string.Join('/', parts.Select(p => int.TryParse(p, out _) ? "{id}" : p));
        bool read = method == "GET", write = method is "PUT" or "POST" or "PATCH";
        int id = parts.Length > 1 && int.TryParse(parts[1], out var n) ? n : 0;

        switch (route)
        {
            case "products" when read:
                return List(res, query, Items("products").Where(p =>
                    (query["status"] is null or "any" || Str(p, "status") == query["status"]) && DateFilter(p, "date_modified", query["modified_after"], true)
                    ).Select(WithVariations), "date", "desc");
            case "products" when method == "POST":
                return Send(res, 201, Create(Body(req)));
            case "products/batch" when write:
                return Batch(res, Body(req), Items("products"), "woocommerce_rest_product_invalid_id");
            case "products/categories" when read:
                return List(res, query, Items("categories").Select(CountProducts), "name", "asc");
            case "products/{id}" when read:
                return Find("products", id) is { } product ? Send(res, 200, WithVariations(product))
                    : Send(res, 404, Error("woocommerce_rest_product_invalid_id", "Invalid ID.", 404));
            case "products/{id}" when write:
                if (Find("products", id) is not { } toUpdate) return Send(res, 400, Error("woocommerce_rest_product_invalid_id", "Invalid ID.", 400));
                Merge(toUpdate, Body(req));
                Save();
                return Send(res, 200, WithVariations(toUpdate));
            case "products/{id}/variations" when read:
                if (Find("products", id) is null) return Send(res, 404, Error("woocommerce_rest_product_invalid_id", "Invalid ID.", 404));
                return List(res, query, Items("variations").Where(v => Int(v, "parent_id") == id), "date", "desc");
            case "products/{id}/variations/batch" when write:
                if (Find("products", id) is null) return Send(res, 404, Error("woocommerce_rest_product_invalid_id", "Invalid ID.", 404));
                return Batch(res, Body(req), Items("variations").Where(v => Int(v, "parent_id") == id), "woocommerce_rest_product_variation_invalid_id");
            case "orders" when read:
                return List(res, query, Items("orders").Where(o =>
                    DateFilter(o, "date_modified", query["modified_after"], true) && DateFilter(o, "date_created", query["after"], true)
                    && DateFilter(o, "date_created", query["before"], false)), "date", "desc");
            case "orders/{id}" when read:
                return Find("orders", id) is { } order ? Send(res, 200, order)
                    : Send(res, 404, Error("woocommerce_rest_shop_order_invalid_id", "Invalid ID.", 404));
            case "orders/{id}" when write:
                if (Find("orders", id) is not { } orderToUpdate) return Send(res, 400, Error("woocommerce_rest_shop_order_invalid_id", "Invalid ID.", 400));
                Merge(orderToUpdate, Body(req));
                Save();
                return Send(res, 200, orderToUpdate);
            case "customers" when read:
                var role = query["role"] ?? "customer";
                return List(res, query, Items("customers").Where(c => role == "all" || Str(c, "role") == role), "name", "asc");
            case "reports/products/totals" when read:
                return Send(res, 200, new JsonArray(new[] { ("external", "External/Affiliate product"), ("grouped", "Grouped product"), ("simple", "Simple product"), ("variable", "Variable product") }
                    .Select(t => (JsonNode)new JsonObject { ["slug"] = t.Item1, ["name"] = t.Item2, ["total"] = Items("products").Count(p => Str(p, "type") == t.Item1) }).ToArray()));
            default:
                return Send(res, 404, Error("rest_no_route", "No route was found matching the URL and request method.", 404));
        }
    }

    static bool Authorized(HttpListenerRequest req)
    {
        string? k = req.QueryString["consumer_key"], s = req.QueryString["consumer_secret"];
        var header = req.Headers["Authorization"];
        if (header != null && header.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase))
        {
            try
            {
                var pair = Encoding.UTF8.GetString(Convert.FromBase64String(header[6..].Trim()));
                var colon = pair.IndexOf(':');
                if (colon >= 0) { k = pair[..colon]; s = pair[(colon + 1)..]; }
            }
            catch (FormatException) { return false; }
        }
        return k == key && s == secret;
    }

    static int List(HttpListenerResponse res, System.Collections.Specialized.NameValueCollection query, IEnumerable<JsonObject> items, string defaultOrderBy, string defaultOrder)
    {
        if (!int.TryParse(query["per_page"] ?? "10", out var perPage) || perPage < 1 || perPage > 100)
            return Send(res, 400, Error("rest_invalid_param", "Invalid parameter(s): per_page", 400));
        if (!int.TryParse(query["page"] ?? "1", out var page) || page < 1)
            return Send(res, 400, Error("rest_invalid_param", "Invalid parameter(s): page", 400));
        var orderBy = query["orderby"] ?? defaultOrderBy;
        Func<JsonObject, string> sortKey = orderBy switch
        {
            "date" or "registered_date" => o => Str(o, "date_created"),
            "modified" => o => Str(o, "date_modified"),
            "name" or "title" => o => (Str(o, "name") != "" ? Str(o, "name") : Str(o, "first_name") + " " + Str(o, "last_name")).ToLowerInvariant(),
            _ => o => Int(o, "id").ToString("D12", CultureInfo.InvariantCulture),
        };
        var all = (query["order"] ?? defaultOrder) == "asc" ? items.OrderBy(sortKey, StringComparer.Ordinal).ToList() : items.OrderByDescending(sortKey, StringComparer.Ordinal).ToList();
        res.Headers["X-WP-Total"] = all.Count.ToString(CultureInfo.InvariantCulture);
        res.Headers["X-WP-TotalPages"] = ((all.Count + perPage - 1) / perPage).ToString(CultureInfo.InvariantCulture);
        return Send(res, 200, new JsonArray(all.Skip((page - 1) * perPage).Take(perPage).Select(o => (JsonNode)o.DeepClone()).ToArray()));
    }

    /// <summary>modified_after/after (after = true) or before: an ISO-8601 time; with an offset or Z it is compared with the _gmt field.</summary>
    static bool DateFilter(JsonObject item, string field, string? value, bool after)
    {
        if (string.IsNullOrEmpty(value)) return true;
        var limit = DateTime.Parse(value, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
        if (limit.Kind == DateTimeKind.Local) limit = limit.ToUniversalTime();
        var text = limit.Kind == DateTimeKind.Utc && Str(item, field + "_gmt") != "" ? Str(item, field + "_gmt") : Str(item, field);
        if (text == "") return false;
        var date = DateTime.Parse(text, CultureInfo.InvariantCulture);
        return after ? date > limit : date < limit;
    }

    static JsonObject Create(JsonObject body)
    {
        var id = Items("products").Concat(Items("variations")).Select(p => Int(p, "id")).DefaultIfEmpty(0).Max() + 1;
        var product = new JsonObject
        {
            ["id"] = id, ["name"] = "", ["type"] = "simple", ["status"] = "publish", ["sku"] = "", ["regular_price"] = "", ["sale_price"] = "",
            ["manage_stock"] = false, ["stock_quantity"] = null, ["stock_status"] = "instock", ["parent_id"] = 0,
            ["categories"] = new JsonArray(), ["images"] = new JsonArray(), ["meta_data"] = new JsonArray(),
            ["date_created"] = Now(false), ["date_created_gmt"] = Now(true)
        };
        Merge(product, body);
        data["products"]!.AsArray().Add(product);
        Save();
        return WithVariations(product);
    }

    static int Batch(HttpListenerResponse res, JsonObject body, IEnumerable<JsonObject> scope, string invalidCode)
    {
        var updates = body["update"] as JsonArray ?? new JsonArray();
        if (updates.Count > 100)
            return Send(res, 413, Error("rest_request_entity_too_large", "Unable to accept more than 100 items for this request.", 413));
        var done = new JsonArray();
        foreach (var update in updates.OfType<JsonObject>())
        {
            var id = Int(update, "id");
            if (scope.FirstOrDefault(o => Int(o, "id") == id) is { } target)
            {
                Merge(target, update);
                done.Add(target.DeepClone());
            }
            else
                done.Add(new JsonObject { ["id"] = id, ["error"] = Error(invalidCode, "Invalid ID.", 400) });
        }
        Save();
        return Send(res, 200, new JsonObject { ["update"] = done });
    }

    /// <summary>Writes the given members over the stored ones (nulls and read-only members are skipped), then sets date_modified.</summary>
    static void Merge(JsonObject target, JsonObject body)
    {
        foreach (var (name, value) in body)
        {
            if (value is null || ReadOnly.Contains(name)) continue;
            target[name] = Money.Contains(name) && value is JsonValue v && v.GetValueKind() == JsonValueKind.Number
                ? Convert.ToString(v.GetValue<decimal>(), CultureInfo.InvariantCulture) : value.DeepClone();
        }
        if (target.ContainsKey("regular_price"))
        {
            string regular = Str(target, "regular_price"), sale = Str(target, "sale_price");
            var price = sale != "" && regular != "" && decimal.Parse(sale, CultureInfo.InvariantCulture) < decimal.Parse(regular, CultureInfo.InvariantCulture) ? sale : regular;
            target["price"] = price;
            target["purchasable"] = price != "";
        }
        target["date_modified"] = Now(false);
        target["date_modified_gmt"] = Now(true);
    }

    static JsonObject WithVariations(JsonObject product)
    {
        product["variations"] = new JsonArray(Items("variations").Where(v => Int(v, "parent_id") == Int(product, "id")).Select(v => (JsonNode)Int(v, "id")).ToArray());
        return product;
    }

    static JsonObject CountProducts(JsonObject category)
    {
        category["count"] = Items("products").Count(p => (p["categories"] as JsonArray ?? new JsonArray()).OfType<JsonObject>().Any(c => Int(c, "id") == Int(category, "id")));
        return category;
    }

    static List<JsonObject> Items(string name) => data[name]!.AsArray().OfType<JsonObject>().ToList();
    static JsonObject? Find(string name, int id) => Items(name).FirstOrDefault(o => Int(o, "id") == id);
    static string Str(JsonObject o, string name) => o[name] is JsonValue v ? (v.GetValueKind() == JsonValueKind.String ? v.GetValue<string>() : v.ToJsonString()) : "";
    static long Int(JsonObject o, string name) => long.TryParse(Str(o, name), NumberStyles.Integer, CultureInfo.InvariantCulture, out var n) ? n : 0;
    static string Now(bool gmt) => (gmt ? DateTime.UtcNow : DateTime.Now).ToString("yyyy-MM-dd'T'HH:mm:ss", CultureInfo.InvariantCulture);

    static JsonObject Body(HttpListenerRequest req)
    {
        using var reader = new StreamReader(req.InputStream, Encoding.UTF8);
        var text = reader.ReadToEnd();
        return text.Trim() == "" ? new JsonObject() : JsonNode.Parse(text) as JsonObject ?? new JsonObject();
    }

    static JsonObject Error(string code, string message, int status) =>
        new() { ["code"] = code, ["message"] = message, ["data"] = new JsonObject { ["status"] = status } };

    static void Save()
    {
        File.WriteAllText(dataPath + ".tmp", data.ToJsonString(FileJson));
        File.Move(dataPath + ".tmp", dataPath, true);
    }

    static int Send(HttpListenerResponse res, int status, JsonNode body)
    {
        var bytes = Encoding.UTF8.GetBytes(body.ToJsonString(WireJson));
        res.StatusCode = status;
        res.ContentType = "application/json; charset=UTF-8";
        res.ContentLength64 = bytes.Length;
        res.OutputStream.Write(bytes);
        res.Close();
        return status;
    }
}
