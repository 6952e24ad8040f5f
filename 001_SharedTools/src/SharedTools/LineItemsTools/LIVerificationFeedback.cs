/*
 * Converts line-item verification data to and from JSON; reading yields the base
 * LIVerificationData type, and writing produces indented text.
 */
using Newtonsoft.Json;

namespace SharedTools.LineItemsTools
{
    public class LIVerificationData
    {
        public string FieldFullName { get; set; }
        public System.Collections.Generic.List<FieldInstance> Instances { get; set; } = new System.Collections.Generic.List<FieldInstance>();
    }

    public class LIVerificationFeedback : LIVerificationData
    {
        /// <summary>
        /// If the JSON has no Instances property, the initializer leaves an empty list.
        /// </summary>
        public static LIVerificationData ReadFromJson(string source) => JsonConvert.DeserializeObject<LIVerificationData>(source);
        public static string WriteToJson(LIVerificationData source) => JsonConvert.SerializeObject(source, Formatting.Indented);
    }
}
