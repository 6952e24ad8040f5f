// Stand-in model (see ModelProxy) of field-extraction training. Feedback regions point at a
// field's line on a training page; Train() teaches the field's definition that line's label, so
// later recognition finds the field on lines with that label. NLP models on a section definition
// only name their fields: a model with a missing field makes the definition invalid.
using System.Linq;

namespace FCEngine.StandIn
{
    public class FieldsExtractionTrainingBatches : Items<FieldsExtractionTrainingBatch>
    {
        readonly Project project;

        public FieldsExtractionTrainingBatches(Project project) { this.project = project; }

        public FieldsExtractionTrainingBatch Find(SectionDefinition section, DataSetTableRecord record)
        {
            return this.FirstOrDefault(b => b.Section == section && b.Record == record);
        }

        public FieldsExtractionTrainingBatch AddNew(SectionDefinition section, DataSetTableRecord record)
        {
            var batch = new FieldsExtractionTrainingBatch(new Batch(project, project.NextBatchId(), null), section, record);
            Add(batch);
            return batch;
        }
    }

    public class FieldsExtractionTrainingBatch
    {
        public FieldsExtractionTrainingBatch(Batch batch, SectionDefinition section, DataSetTableRecord record)
        {
            Batch = batch;
            Section = section;
            Record = record;
            FieldsExtractionTrainer = new FieldsExtractionTrainer(this);
        }

        public Batch Batch { get; }
        public SectionDefinition Section { get; }
        public DataSetTableRecord Record { get; }
        public bool IsNlpTrainingBatch { get; set; }
        public FieldsExtractionTrainer FieldsExtractionTrainer { get; }
    }

    public class FieldsExtractionTrainer
    {
        readonly FieldsExtractionTrainingBatch trainingBatch;

        public FieldsExtractionTrainer(FieldsExtractionTrainingBatch trainingBatch) { this.trainingBatch = trainingBatch; }

        /// <summary>
        /// Teaches each field with regions the label of the first labelled line that each region
        /// covers; a region on a page of continued text teaches nothing.
        /// </summary>
        public void Train()
        {
            foreach (Document document in trainingBatch.Batch.Documents.Where(d => d.Sections != null))
            {
                foreach (Field field in document.Sections.SelectMany(s => s.Leaves()))
                {
                    foreach (FieldRegion region in field.FieldRegions)
                    {
                        Line line = region.Page.LinesIn(region.Region).FirstOrDefault(l => l.Label != null);
                        if (line != null && !field.Definition.Matches(line.Label))
                        {
                            field.Definition.Labels.Add(line.Label);
                        }
                    }
                }
            }
        }
    }
}

namespace FCEngine.StandIn
{
    public class NlpModels
    {
        public SegmentationModelHandler SegmentationModelHandler { get; } = new SegmentationModelHandler();
        public ExtractionModels ExtractionModels { get; } = new ExtractionModels();

        public bool IsValid
        {
            get
            {
                return SegmentationModelHandler.Models.Concat(ExtractionModels).All(m => m.ResultFields.Count > 0 && !m.ResultFields.Contains(null))
                    && ExtractionModels.All(m => m.Source != null);
            }
        }
    }

    public class NlpModel
    {
        public FieldDefinition Source { get; set; }
        public Items<FieldDefinition> ResultFields { get; set; } = new Items<FieldDefinition>();
    }

    public class SegmentationModelHandler
    {
        public Items<NlpModel> Models { get; } = new Items<NlpModel>();

        public NlpModel AddNewSegmentationModel(string name, Language language)
        {
            var model = new NlpModel();
            Models.Add(model);
            return model;
        }
    }

    public class ExtractionModels : Items<NlpModel>
    {
        public NlpModel AddNew(string name, FieldDefinition source, Language language)
        {
            var model = new NlpModel { Source = source };
            Add(model);
            return model;
        }
    }
}
