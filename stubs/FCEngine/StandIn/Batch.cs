// Stand-in model (see ModelProxy) of batches, documents, pages and fields. An image is a file read
// as text (a form feed starts a new page): each line "Label: value" is one block, line n of a page at Top = n*100, Bottom = Top+100,
// Left 0, Right 1000. Recognition finds a field on a line whose label names it (FieldDefinition.Matches)
// and takes the text after the colon; a table's row starts anew at each label of its first column.
// A field linked to a data set column takes the value of the record one of whose values stands on a line.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace FCEngine.StandIn
{
    public class Batch
    {
        int lastDocumentId;

        public Batch(Project project, int id, BatchType type)
        {
            Project = project;
            Id = id;
            Type = type;
            Name = "Batch " + id;
            Documents = new Documents();
        }

        public Project Project { get; }
        public int Id { get; }
        public string Name { get; private set; }
        public BatchType Type { get; set; }
        public Documents Documents { get; }

        public string Rename(string name) { return Name = name; }
        public void Open() { }
        public void Close() { }

        public void AddImage(string path)
        {
            AddDocument(Page.Read(path, File.ReadAllText(path)));
        }

        /// <summary>
        /// The files' pages as documents, grouped by origin file, by PagesCount pages or one page
        /// each; or, given a document id, all of them joining that document. New ids go to documentIds.
        /// </summary>
        public void AddImages(Items<string> files, int documentId, object loadingParams, ImageGroupingParams grouping, object passwords, Items<int> documentIds)
        {
            List<Page>[] byFile = files.Select(f => Page.Read(f, File.ReadAllText(f))).ToArray();
            if (documentId >= 0)
            {
                Document document = Documents.FindById(documentId);
                document.Pages.AddRange(byFile.SelectMany(p => p));
                document.NumberPages();
                return;
            }
            IEnumerable<IEnumerable<Page>> groups;
            switch (grouping?.GroupingRule)
            {
                case PagesGroupingEnum.PG_GroupPagesByOriginFile:
                    groups = byFile;
                    break;
                case PagesGroupingEnum.PG_GroupPagesByPagesCount:
                    List<Page> pages = byFile.SelectMany(p => p).ToList();
                    groups = Enumerable.Range(0, (pages.Count + grouping.PagesCount - 1) / grouping.PagesCount)
                        .Select(i => pages.Skip(i * grouping.PagesCount).Take(grouping.PagesCount));
                    break;
                default:
                    groups = byFile.SelectMany(p => p).Select(p => new[] { p });
                    break;
            }
            foreach (IEnumerable<Page> group in groups)
            {
                documentIds?.Add(AddDocument(group).Id);
            }
        }

        /// <summary>Reads the stream to its end as one image.</summary>
        public void AddImageFromStream(IReadStream stream)
        {
            var bytes = new List<byte>();
            byte[] data;
            for (int read; (read = stream.Read(out data, 64 * 1024)) > 0;)
            {
                bytes.AddRange(data.Take(read));
            }
            stream.Close();
            AddDocument(Page.Read(null, Encoding.UTF8.GetString(bytes.ToArray())));
        }

        Document AddDocument(IEnumerable<Page> pages)
        {
            var document = new Document(this, ++lastDocumentId);
            document.Pages.AddRange(pages);
            document.NumberPages();
            Documents.Add(document);
            return document;
        }

        /// <summary>Applies the first document definition to each document and finds its fields.</summary>
        public void Recognize(Items<int> documentIds, RecognitionModeEnum mode, object sections)
        {
            List<Document> documents = Documents.Where(d => documentIds == null || documentIds.Contains(d.Id)).ToList();
            ClassificationTrainingBatch classifier = Type != null && Type.Params.UseClassifier ? Type.Params.ClassificationBatch : null;
            if (classifier != null)
            {
                documents = Classify(documents, classifier);
            }
            foreach (Document document in documents)
            {
                document.Recognize(Project.DocumentDefinitions[0]);
                PageClassLink link = document.PageClass?.LinksToSections.FirstOrDefault();
                Field variantId = link == null ? null : document.Sections.Where(s => s.Name == link.Section.Name)
                    .SelectMany(s => s.Children).FirstOrDefault(f => f.Name == "VariantId");
                if (variantId != null)
                {
                    variantId.Value = new FieldValue(link.Record?["VariantId"] ?? "");
                }
            }
        }

        /// <summary>Regroups the documents' pages: a page whose class is linked as a first page starts a document.</summary>
        List<Document> Classify(List<Document> documents, ClassificationTrainingBatch classifier)
        {
            var classified = new List<Document>();
            foreach (Page page in documents.SelectMany(d => d.Pages).ToList())
            {
                PageClass pageClass = classifier.Classify(page);
                if (classified.Count == 0 || pageClass != null && pageClass.LinksToSections.Any(l => l.PageRole == PageRoleEnum.PR_FirstPage))
                {
                    classified.Add(new Document(this, ++lastDocumentId) { PageClass = pageClass });
                }
                classified.Last().Pages.Add(page);
            }
            foreach (Document document in classified)
            {
                document.NumberPages();
            }
            Documents.RemoveAll(documents.Contains);
            Documents.AddRange(classified);
            return classified;
        }

        /// <summary>One XML file per document under the root (where none is set, Export beside the project).</summary>
        public void Export(Items<int> documentIds, ExportParams exportParams)
        {
            FileExportParams fileParams = exportParams.FileExportParams;
            string root = fileParams.RootPath ?? System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Project.Path), "Export");
            Directory.CreateDirectory(root);
            foreach (Document document in Documents.Where(d => documentIds == null || documentIds.Contains(d.Id)))
            {
                var xml = new XElement("Document", new XAttribute("Batch", Name), new XAttribute("Id", document.Id),
                    document.Sections.SelectMany(s => s.Leaves()).Where(f => f.Value != null)
                        .Select(f => new XElement("Field", new XAttribute("Name", f.FullName), f.Value.AsString)));
                xml.Save(fileParams.FilePath(root, this, document, ".xml"));
                if (fileParams.ExportOriginalImages)
                {
                    File.WriteAllText(fileParams.FilePath(root, this, document, ".tif"), string.Join("\f", document.Pages.Select(p => p.Content)));
                }
            }
        }
    }

    public class Documents : Items<Document>
    {
        public Document FindById(int id) { return this.FirstOrDefault(d => d.Id == id); }
        public void DeleteById(int id) { RemoveAll(d => d.Id == id); }
    }

    public class Document
    {
        public Document(Batch batch, int id)
        {
            Batch = batch;
            Id = id;
        }

        public Batch Batch { get; }
        public int Id { get; }
        public string Title { get { return "Document " + Id; } }
        public Items<Page> Pages { get; } = new Items<Page>();
        public Items<Field> Sections { get; private set; }
        public DocumentDefinition DocumentDefinition { get; private set; }
        internal PageClass PageClass { get; set; }

        ClassificationTrainingDocument classificationTrainingDocument;
        public ClassificationTrainingDocument AsClassificationTrainingDocument
        {
            get { return classificationTrainingDocument ?? (classificationTrainingDocument = new ClassificationTrainingDocument(this)); }
        }

        public void Open(bool writeAccess) { }
        public void Close(bool saveChanges) { }

        internal void NumberPages()
        {
            for (int i = 0; i < Pages.Count; i++)
            {
                Pages[i].Index = i;
            }
        }

        internal void Recognize(DocumentDefinition definition)
        {
            DocumentDefinition = definition;
            Sections = new Items<Field>();
            List<Line> lines = Pages.SelectMany(p => p.Lines).ToList();
            foreach (SectionDefinition section in definition.Sections)
            {
                var sectionField = new Field(section.Name, section.Name, FieldTypeEnum.FT_Group, null);
                foreach (FieldDefinition fieldDefinition in section.Fields)
                {
                    Field field = Field.Recognize(fieldDefinition, sectionField.FullName, lines);
                    if (field.Value?.AsString == "" && fieldDefinition.DataSet != null)
                    {
                        DataSet dataSet = definition.DataSets.Find("", fieldDefinition.DataSet) ?? definition.DataSets.Find(section.Name, fieldDefinition.DataSet);
                        DataSetTableRecord record = dataSet?.TableRecords.FirstOrDefault(r => r.Values.Any(v => !string.IsNullOrEmpty(v)
                            && lines.Any(l => string.Equals(l.Value, v, StringComparison.OrdinalIgnoreCase))));
                        if (!string.IsNullOrEmpty(record?[fieldDefinition.Column]))
                        {
                            field.Value = new FieldValue(record[fieldDefinition.Column]);
                        }
                    }
                    sectionField.Children.Add(field);
                }
                Sections.Add(sectionField);
            }
        }
    }

    public class Line
    {
        public int Top { get; set; }
        public string Label { get; set; }
        public string Value { get; set; }
    }

    public class Page
    {
        /// <summary>The pages of an image file; a form feed starts a new page.</summary>
        public static List<Page> Read(string path, string content)
        {
            return content.Split('\f').Select(text =>
            {
                var page = new Page { OriginalImagePath = path, Content = text };
                string[] lines = text.Replace("\r", "").Split('\n');
                for (int n = 0; n < lines.Length; n++)
                {
                    int colon = lines[n].IndexOf(':');
                    page.Lines.Add(new Line
                    {
                        Top = n * 100,
                        Label = colon < 0 ? null : lines[n].Substring(0, colon).Trim(),
                        Value = (colon < 0 ? lines[n] : lines[n].Substring(colon + 1)).Trim()
                    });
                }
                return page;
            }).ToList();
        }

        public int Id { get { return Index + 1; } }
        public int Index { get; set; }
        public string OriginalImagePath { get; private set; }
        public string Content { get; private set; }
        public List<Line> Lines { get; } = new List<Line>();

        public void SetFieldRegion(Field field, Items<Region> regions, bool isModified)
        {
            field.FieldRegions.RemoveAll(r => r.Page == this);
            foreach (Region region in regions)
            {
                field.FieldRegions.AddNew(this, region, isModified);
            }
        }

        /// <summary>The lines that a region covers.</summary>
        public IEnumerable<Line> LinesIn(Region region)
        {
            return Lines.Where(l => region.Rectangles.Any(r => r.Top < l.Top + 100 && l.Top < r.Bottom));
        }
    }

    public class Field
    {
        public Field(string name, string fullName, FieldTypeEnum type, FieldDefinition definition)
        {
            Name = name;
            FullName = fullName;
            Type = type;
            Definition = definition;
        }

        public string Name { get; }
        public string FullName { get; }
        public FieldTypeEnum Type { get; }
        public FieldDefinition Definition { get; }
        public FieldValue Value { get; set; }
        public Items<Field> Children { get; } = new Items<Field>();
        public FieldInstances Instances { get; private set; }
        public FieldRegions FieldRegions { get; } = new FieldRegions();

        internal IEnumerable<Field> Leaves()
        {
            IEnumerable<Field> below = Children.Concat(Instances ?? Enumerable.Empty<Field>()).SelectMany(f => f.Leaves());
            return Children.Count == 0 && Instances == null ? new[] { this } : below;
        }

        internal static Field Recognize(FieldDefinition definition, string parentName, List<Line> lines)
        {
            var field = new Field(definition.Name, parentName + "\\" + definition.Name, definition.Type, definition);
            if (definition.Type == FieldTypeEnum.FT_Table)
            {
                field.Instances = new FieldInstances(field);
                foreach (Line line in lines)
                {
                    FieldDefinition column = definition.Children.FirstOrDefault(c => c.Matches(line.Label));
                    if (column == definition.Children[0])
                    {
                        field.Instances.AddNew(-1);
                    }
                    if (column != null && field.Instances.Count > 0)
                    {
                        field.Instances.Last().Children.First(c => c.Name == column.Name).Value = new FieldValue(line.Value);
                    }
                }
            }
            else
            {
                Line line = lines.FirstOrDefault(l => definition.Matches(l.Label));
                field.Value = new FieldValue(line == null ? "" : line.Value);
            }
            return field;
        }
    }

    /// <summary>The rows of a table field; each row holds one empty cell per column.</summary>
    public class FieldInstances : Items<Field>
    {
        readonly Field table;

        public FieldInstances(Field table) { this.table = table; }

        public Field AddNew(int index)
        {
            var row = new Field(table.Name, table.FullName, table.Type, table.Definition);
            foreach (FieldDefinition column in table.Definition.Children)
            {
                row.Children.Add(new Field(column.Name, table.FullName + "\\" + column.Name, column.Type, column) { Value = new FieldValue("") });
            }
            Insert(index < 0 ? Count : index, row);
            return row;
        }
    }

    public class FieldRegion
    {
        public Page Page { get; set; }
        public Region Region { get; set; }
    }

    public class FieldRegions : Items<FieldRegion>
    {
        public FieldRegion AddNew(Page page, Region region, bool isModified)
        {
            var fieldRegion = new FieldRegion { Page = page, Region = region };
            Add(fieldRegion);
            return fieldRegion;
        }
    }

    public class FieldValue
    {
        public FieldValue(string text) { AsString = text; }

        public string AsString { get; }
        public TextValue AsText { get { return new TextValue(AsString); } }
        public DateTime AsDateTime { get { return DateTime.Parse(AsString, System.Globalization.CultureInfo.InvariantCulture); } }
    }
}
