using System.Collections.Generic;
using Newtonsoft.Json;
using FCEngine;

// This file contains a LineItems verification files model.

namespace SharedTools.LineItemsTools
{
    /// <summary>
    /// Represents a single area on a page part of the field.
    /// </summary>
    public class Region
    {
        /// <summary>
        /// Holds the rectangles that make up one region of a field.
        /// </summary>
        public List<PagePinnedRectangle> Rectangles { get; set; } = new List<PagePinnedRectangle>();
    }

    /// <summary>
    /// Represents a field.
    /// </summary>
    public class Field
    {
        public string FieldFullName { get; set; }
        public List<Region> Regions { get; set; } = new List<Region>();
    }

    /// <summary>
    /// Represents a single LineItem. Contains Children with relevant Line Item fields.
    /// </summary>
    public class FieldInstance
    {
        public List<Field> Children { get; set; } = new List<Field>();
    }

    /// <summary>
    /// Represents a root element of the LineItems data.
    /// </summary>
    public class LIVerificationData
    {
        /// <summary>
        /// Full name of the line-item field. Each instance holds the child fields of one line.
        /// </summary>
        public string FieldFullName { get; set; }
        public List<FieldInstance> Instances { get; set; } = new List<FieldInstance>();
    }

    /// <summary>
    /// Contains saved verification data for a particular LineItems.
    /// </summary>
    public class LIVerificationFeedback : LIVerificationData
    {
        /// <summary>
        /// Creates a VerificationFeedback from a JSON string.
        /// </summary>
        /// <param name="source">The JSON source string.</param>
        /// <returns>Deserialized VerificationFeedback.</returns>
        public static LIVerificationData ReadFromJson(string source)
        {
            return JsonConvert.DeserializeObject<LIVerificationData>(source);
        }

        /// <summary>
        /// Creates a JSON representation of the VerificationFeedback.
        /// </summary>
        /// <param name="source">The Verification feedback source.</param>
        /// <returns>JSON presentation.</returns>
        public static string WriteToJson(LIVerificationData source)
        {
            // Indented output, so files written this way can be read by hand and loaded again
            // through ReadFromJson.
            return JsonConvert.SerializeObject(source, Formatting.Indented);
        }
    }
}
