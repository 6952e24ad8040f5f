/*
 * JSON shapes for line-item verification feedback: a field name with instances, each instance
 * holding child fields, each field holding regions made of page-pinned rectangles. Newtonsoft.Json
 * reads and writes the LIVerificationData root, and every list starts empty so new objects can be
 * filled without null checks.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace SharedTools.LineItemsTools
{
    public class Region
    {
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

    public class LIVerificationFeedback: LIVerificationData
    {
        /// <summary>
        /// Deserializes to the base type, so the result is an LIVerificationData rather than an
        /// LIVerificationFeedback; a list property absent from the JSON keeps its empty list.
        /// </summary>
        public static LIVerificationData ReadFromJson(string source)
        {
            return JsonConvert.DeserializeObject<LIVerificationData>(source);
        }

        public static string WriteToJson(LIVerificationData source)
        {
            // Indented formatting spreads the output over several lines for reading.
            return JsonConvert.SerializeObject(source, Newtonsoft.Json.Formatting.Indented); ;
        }
    }

}
