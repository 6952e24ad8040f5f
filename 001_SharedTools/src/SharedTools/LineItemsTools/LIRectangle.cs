/*
 * Line-item verification classes: a field instance holds child fields, each field holds regions,
 * and each region holds page-pinned rectangles.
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
