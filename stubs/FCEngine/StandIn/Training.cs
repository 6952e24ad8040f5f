// Stand-in model (see ModelProxy) of field-extraction training. Feedback regions point at a
// field's line on a training page; Train() teaches the field's definition that line's label, so
// later recognition finds the field on lines with that label.
using System.Linq;

namespace FCEngine.StandIn
{
    public class FieldsExtractionTrainingBatches : Items<FieldsExtractionTrainingBatch>
    {
        readonly Project project;

        public FieldsExtractionTrainingBatches( Project project ) { this.project = project; }

        public FieldsExtractionTrainingBatch Find( SectionDefinition section, DataSetTableRecord record )
        {
            return this.FirstOrDefault( b => b.Section == section && b.Record == record );
        }

        public FieldsExtractionTrainingBatch AddNew( SectionDefinition section, DataSetTableRecord record )
        {
            var batch = new FieldsExtractionTrainingBatch( new Batch( project, project.NextBatchId(), null ), section, record );
            Add( batch );
            return batch;
        }
    }

    public class FieldsExtractionTrainingBatch
    {
        public FieldsExtractionTrainingBatch( Batch batch, SectionDefinition section, DataSetTableRecord record )
        {
            Batch = batch;
            Section = section;
            Record = record;
            FieldsExtractionTrainer = new FieldsExtractionTrainer( this );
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

        public FieldsExtractionTrainer( FieldsExtractionTrainingBatch trainingBatch ) { this.trainingBatch = trainingBatch; }

        /// <summary>Teaches each field with regions the labels of the lines they cover.</summary>
        public void Train()
        {
            foreach( Document document in trainingBatch.Batch.Documents.Where( d => d.Sections != null ) ) {
                foreach( Field field in document.Sections.SelectMany( s => s.Leaves() ) ) {
                    foreach( FieldRegion region in field.FieldRegions ) {
                        foreach( Line line in region.Page.LinesIn( region.Region ).Where( l => !field.Definition.Matches( l.Label ) ) ) {
                            field.Definition.Labels.Add( line.Label );
                        }
                    }
                }
            }
        }
    }
}
