using FCEngine;

namespace SharedTools
{
    /// <summary>
    /// A variant of a section: one record of the section's Variants data set.
    /// </summary>
    public class Variant
    {
        public string Name { get; set; }
        public string VariantId { get; set; }
        public IDataSetTableRecord Record { get; set; }
    }
}
