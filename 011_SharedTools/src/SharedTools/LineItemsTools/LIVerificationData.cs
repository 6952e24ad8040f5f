/*
 * Data classes shaped like line-item verification JSON: a field has instances, each instance holds
 * child fields, and each child field holds regions of page-pinned rectangles. The lists start
 * empty, so a newly constructed object has no null collections.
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

    public class LIVerificationData
    {
        public string FieldFullName { get; set; }
        public List<FieldInstance> Instances { get; set; } = new List<FieldInstance>();
    }
}
