/*
 * One instance of a line-item field, holding its child field markup.
 */
using System.Collections.Generic;

namespace SharedTools.LineItemsTools
{
    public class FieldInstance
    {
        public List<Field> Children { get; set; } = new List<Field>();
    }
}
