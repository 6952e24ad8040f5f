/*
 * Json.NET reads and writes line-item feedback; ReadFromJson yields the base LIVerificationData
 * type, and WriteToJson emits indented JSON.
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
