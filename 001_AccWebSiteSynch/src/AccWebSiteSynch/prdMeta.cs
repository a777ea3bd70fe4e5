using System.Collections.Generic;

namespace AccWebSiteSynch
{
    /// <summary>
    /// A product meta value that is a JSON array of attribute lists.
    /// </summary>
    public class prdMeta
    {
        public IEnumerable<attribute> attributes { get; set; }
    }

    public class attribute
    {
        public int attr_id { get; set; }
        public string attr_name { get; set; }
        public string value { get; set; }
    }
}
