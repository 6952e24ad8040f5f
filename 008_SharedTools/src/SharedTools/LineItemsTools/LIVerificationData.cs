/*
 * Line-item feedback root: the field's full name and its instances, starting empty.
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
