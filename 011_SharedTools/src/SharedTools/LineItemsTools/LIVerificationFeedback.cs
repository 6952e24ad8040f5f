/*
 * Converts line-item verification data to and from JSON with Newtonsoft.Json; reading returns the
 * base data type, and writing produces indented text.
 */
using Newtonsoft.Json;

namespace SharedTools.LineItemsTools
{
    public class LIVerificationFeedback : LIVerificationData
    {
        public static LIVerificationData ReadFromJson(string source)
        {
            return JsonConvert.DeserializeObject<LIVerificationData>(source);
        }

        public static string WriteToJson(LIVerificationData source)
        {
            return JsonConvert.SerializeObject(source, Formatting.Indented);
        }
    }
}
