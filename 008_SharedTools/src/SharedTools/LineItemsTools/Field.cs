/*
 * Data shapes for line-item feedback JSON: fields by full name with regions of page-pinned
 * rectangles, and instances grouping fields; lists start empty.
 */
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
}
