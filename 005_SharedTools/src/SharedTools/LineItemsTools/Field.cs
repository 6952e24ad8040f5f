/*
 * Line-item markup shapes: a field's full name with its regions, where each region is a list of
 * page-pinned rectangles.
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
}
