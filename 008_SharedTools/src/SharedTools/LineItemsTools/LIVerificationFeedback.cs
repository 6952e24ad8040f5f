/*
 * Converts LIVerificationData to and from JSON with Newtonsoft.Json; writing indents the output,
 * and reading returns the base type rather than this subclass.
 */
using Newtonsoft.Json;

namespace SharedTools.LineItemsTools
{
    public class LIVerificationFeedback: LIVerificationData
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
