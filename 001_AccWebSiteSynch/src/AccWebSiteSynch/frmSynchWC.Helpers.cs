using System;
using System.Data.SqlTypes;
using System.IO;
using System.Net;
using Newtonsoft.Json.Linq;

namespace AccWebSiteSynch
{
    public partial class frmSynchWC : frmSynchBase
    {
        /// <summary>
        /// True when the text is a date that SQL Server's datetime can hold (1753-01-01 .. 9999-12-31).
        /// </summary>
        public static bool IsValidSqlDatetime(string date)
        {
            DateTime dt;
            if (!DateTime.TryParse(date, out dt))
                return false;
            return dt >= SqlDateTime.MinValue.Value && dt <= SqlDateTime.MaxValue.Value;
        }

        /// <summary>
        /// Meta values that arrive as JSON text of an array or object become a JArray/JObject, so the
        /// structured attribute lists can be read; any other value is kept as it is.
        /// </summary>
        public static object ProcessMetaValue(string typeName, object value)
        {
            var s = value as string;
            if (s == null)
                return value;
            var t = s.Trim();
            if (!(t.StartsWith("[") && t.EndsWith("]")) && !(t.StartsWith("{") && t.EndsWith("}")))
                return value;
            try
            {
                return JToken.Parse(t);
            }
            catch
            {
                return value;
            }
        }

        /// <summary>
        /// Keeps a product's first picture as Images/&lt;product id&gt;&lt;ext&gt; beside the program;
        /// a picture already there is not fetched again.
        /// </summary>
        public void SaveImageIfNotExists(int productId, string imageUrl)
        {
            string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Images");
            string ext = Path.GetExtension(new Uri(imageUrl).AbsolutePath);
            string file = Path.Combine(dir, productId + (string.IsNullOrEmpty(ext) ? ".jpg" : ext));
            if (File.Exists(file))
                return;
            Directory.CreateDirectory(dir);
            try
            {
                using (var client = new WebClient())
                    client.DownloadFile(imageUrl, file);
            }
            catch (Exception ex)
            {
                if (File.Exists(file)) File.Delete(file);
                SetLog("Failed Save Image id:" + productId + " " + ex.Message, WebSiteSynchService.Log.LogKind.Failed);
            }
        }
    }
}
