// Stand-in model (see ModelProxy) of a project: a folder holding the .fcproj file, JSON with the
// document definitions (sections, field definitions, data sets) and batch types. Batches live in
// memory while the project is open.
using System.IO;
using System.Linq;
using Newtonsoft.Json;

namespace FCEngine.StandIn
{
    public class Project
    {
        int lastBatchId;

        public static Project Open(string path)
        {
            var project = JsonConvert.DeserializeObject<Project>(File.ReadAllText(path));
            project.Path = path;
            foreach (DocumentDefinition definition in project.DocumentDefinitions)
            {
                definition.Attach();
            }
            return project;
        }

        [JsonIgnore] public string Path { get; private set; }
        [JsonIgnore] public Batches Batches { get; private set; }
        public Items<DocumentDefinition> DocumentDefinitions { get; } = new DocumentDefinitions();
        public Items<BatchType> BatchTypes { get; } = new BatchTypes();
        [JsonIgnore] public FieldsExtractionTrainingBatches FieldsExtractionTrainingBatches { get; private set; }
        [JsonIgnore] public ClassificationTrainingBatches ClassificationTrainingBatches { get; private set; }

        public Project()
        {
            Batches = new Batches(this);
            FieldsExtractionTrainingBatches = new FieldsExtractionTrainingBatches(this);
            ClassificationTrainingBatches = new ClassificationTrainingBatches(this);
        }

        public BatchTypeParams CreateBatchTypeParams() { return new BatchTypeParams(); }

        internal int NextBatchId() { return ++lastBatchId; }

        public void Export(Items<int> batchIds, ExportParams exportParams)
        {
            foreach (Batch batch in Batches.Where(b => batchIds == null || batchIds.Contains(b.Id)))
            {
                batch.Export(null, exportParams);
            }
        }

        public void Close() { }
    }

    public class Batches : Items<Batch>
    {
        readonly Project project;

        public Batches(Project project) { this.project = project; }

        public Batch AddNew() { return AddNewEx(null); }

        public Batch AddNewEx(BatchType type)
        {
            var batch = new Batch(project, project.NextBatchId(), type);
            Add(batch);
            return batch;
        }

        public Batch FindById(int id) { return this.FirstOrDefault(b => b.Id == id); }
        public Batch FindByName(string name) { return this.FirstOrDefault(b => b.Name == name); }
        public void DeleteById(int id) { RemoveAll(b => b.Id == id); }
    }

    public class BatchType
    {
        public string Name { get; set; }
        [JsonIgnore] public BatchTypeParams Params { get; set; } = new BatchTypeParams();
    }

    public class BatchTypes : Items<BatchType>
    {
        public BatchType AddNew(string name, BatchTypeParams batchTypeParams)
        {
            var batchType = new BatchType { Name = name, Params = batchTypeParams };
            Add(batchType);
            return batchType;
        }
    }

    public class DocumentDefinitions : Items<DocumentDefinition>
    {
        // Changes take effect at once: check-out is not modelled.
        public void CheckOut(DocumentDefinition definition) { }
        public void CheckIn(DocumentDefinition definition) { }
        public void UndoCheckout(DocumentDefinition definition) { }
    }

    public class DocumentDefinition
    {
        public string Name { get; set; }
        public Items<SectionDefinition> Sections { get; } = new Items<SectionDefinition>();
        public DataSets DataSets { get; } = new DataSets();
        [JsonIgnore] public bool IsValid { get { return Sections.All(s => s.NlpModels.IsValid); } }

        internal void Attach()
        {
            foreach (SectionDefinition section in Sections)
            {
                section.DocumentDefinition = this;
            }
        }
    }

    public class SectionDefinition
    {
        public string Name { get; set; }
        public Items<FieldDefinition> Fields { get; } = new Items<FieldDefinition>();
        [JsonIgnore] public DocumentDefinition DocumentDefinition { get; set; }
        [JsonIgnore] public NlpModels NlpModels { get; } = new NlpModels();
    }

    public class FieldDefinition
    {
        public string Name { get; set; }
        public FieldTypeEnum Type { get; set; } = FieldTypeEnum.FT_TextField;
        public Items<FieldDefinition> Children { get; } = new Items<FieldDefinition>();
        /// <summary>A field linked to a column of a data set takes its value from the record that the document names.</summary>
        public string DataSet { get; set; }
        public string Column { get; set; }
        /// <summary>The labels training taught for this field, beside its own name.</summary>
        public Items<string> Labels { get; } = new Items<string>();

        /// <summary>Whether a line's label names this field: its name or a taught label, case and spaces ignored.</summary>
        public bool Matches(string label)
        {
            return label != null && (Normalize(label) == Normalize(Name) || Labels.Any(l => Normalize(l) == Normalize(label)));
        }

        internal static string Normalize(string text)
        {
            return new string(text.Where(c => !char.IsWhiteSpace(c)).ToArray()).ToLowerInvariant();
        }
    }

    public class DataSets : Items<DataSet>
    {
        public DataSet Find(string sectionName, string dataSetName)
        {
            return this.FirstOrDefault(d => (d.Section ?? "") == sectionName && d.Name == dataSetName);
        }
    }

    public class DataSet
    {
        public string Section { get; set; }
        public string Name { get; set; }
        public Items<string> Columns { get; } = new Items<string>();
        [JsonProperty("Records")] public DataSetTableRecords TableRecords { get; } = new DataSetTableRecords();
    }

    public class DataSetTableRecords : Items<DataSetTableRecord>
    {
        public DataSetTableRecord AddNew()
        {
            var record = new DataSetTableRecord();
            Add(record);
            return record;
        }

        public object Commit(object callback) { return null; }

        /// <summary>The records any of whose values equals the query, case ignored.</summary>
        public DataSetTableRecords LookUp(string query)
        {
            var found = new DataSetTableRecords();
            found.AddRange(this.Where(r => r.Values.Any(v => string.Equals(v, query, System.StringComparison.OrdinalIgnoreCase))));
            return found;
        }
    }

    public class DataSetTableRecord : System.Collections.Generic.Dictionary<string, string>
    {
        public new string this[string name]
        {
            get { string value; return TryGetValue(name, out value) ? value : null; }
            set { base[name] = value; }
        }
    }
}
