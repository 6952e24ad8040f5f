/*
 * Plain classes that mirror line-item verification data as a tree: field, instances, child fields,
 * regions, then page-pinned rectangles. The tree is read from and written to JSON with
 * Newtonsoft.Json.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace SharedTools.LineItemsTools
{
    public class Region
    {
        /// <summary>
        /// The lists start out empty, so they are not null when the JSON leaves them out.
        /// </summary>
        public List<PagePinnedRectangle> Rectangles { get; set; } = new List<PagePinnedRectangle>();
    }

    public class Field
    {
        public string FieldFullName { get; set; }
        public List<Region> Regions { get; set; } = new List<Region>();
    }

    public class FieldInstance
    {
        public List<Field> Children { get; set; } = new List<Field>();
    }

    public class LIVerificationData
    {
        public string FieldFullName { get; set; }
        public List<FieldInstance> Instances { get; set; } = new List<FieldInstance>();
    }

    public class LIVerificationFeedback : LIVerificationData
    {
        /// <summary>
        /// The JSON is deserialized into the base data type, not the derived class.
        /// </summary>
        public static LIVerificationData ReadFromJson(string source)
        {
            return JsonConvert.DeserializeObject<LIVerificationData>(source);
        }

        public static string WriteToJson(LIVerificationData source)
        {
            // Indented formatting makes the JSON output span several lines, one property per line.
            return JsonConvert.SerializeObject(source, Newtonsoft.Json.Formatting.Indented);
        }
    }
}
