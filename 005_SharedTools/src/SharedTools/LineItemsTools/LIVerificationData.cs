/*
 * Root of line-item feedback: a field's full name and its list of instances.
 */
using System.Collections.Generic;

namespace SharedTools.LineItemsTools
{
    public class LIVerificationData
    {
        public string FieldFullName { get; set; }

        public List<FieldInstance> Instances { get; set; } = new List<FieldInstance>();
    }
}
