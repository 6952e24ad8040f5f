/*
 * Holds a source field name and the result field names an NLP model fills. The two subclasses add
 * no members; the sample tells segmentation configs from extraction configs only by their type.
 */
namespace NlpTraining
{
    public class NlpModelConfig
    {
        public NlpModelConfig(string sourceField, string[] resultFields)
        {
            SourceField = sourceField;
            ResultFields = resultFields;
        }

        public string SourceField { get; private set; }

        /// <summary>
        /// The array is stored as it is passed in, not copied.
        /// </summary>
        public string[] ResultFields { get; private set; }
    }

    public class SegmentationModelConfig : NlpModelConfig
    {
        public SegmentationModelConfig(string sourceField, string[] resultFields) :
            base(sourceField, resultFields)
        { }
    }

    public class ExtractionModelConfig : NlpModelConfig
    {
        public ExtractionModelConfig(string sourceField, string[] resultFields) :
            base(sourceField, resultFields)
        { }
    }
}
