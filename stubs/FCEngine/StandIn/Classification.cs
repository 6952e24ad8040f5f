// Stand-in model (see ModelProxy) of classification. Training keeps the words of each class's
// training pages; recognition of a batch whose type uses the classifier gives each page the class
// with most words in common, starts a new document at each page whose class is linked as a first
// page, and fills the linked section's VariantId field from the record the class links to.
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace FCEngine.StandIn
{
    public class BatchTypeParams
    {
        public FullTextRecognitionParams FullTextRecognitionParams { get; set; } = new FullTextRecognitionParams();
        public bool UseClassifier { get; set; }
        public ClassificationTrainingBatch ClassificationBatch { get; set; }
    }

    public class FullTextRecognitionParams
    {
        public string Languages { get; set; }
    }

    public class ClassificationTrainingBatches : Items<ClassificationTrainingBatch>
    {
        readonly Project project;

        public ClassificationTrainingBatches(Project project) { this.project = project; }

        public ClassificationTrainingBatch AddNew()
        {
            var batch = new ClassificationTrainingBatch(new Batch(project, project.NextBatchId(), null));
            Add(batch);
            return batch;
        }
    }

    public class ClassificationTrainingBatch
    {
        public ClassificationTrainingBatch(Batch batch)
        {
            AsBatch = batch;
            ClassificationTrainer = new ClassificationTrainer(this);
        }

        public Batch AsBatch { get; }
        public PageClasses Classes { get; } = new PageClasses();
        public ClassificationTrainer ClassificationTrainer { get; }

        /// <summary>The trained class with most words in common with the page, or null.</summary>
        internal PageClass Classify(Page page)
        {
            HashSet<string> words = Words(page);
            return Classes.Where(c => c.Words.Overlaps(words)).OrderByDescending(c => c.Words.Count(words.Contains)).FirstOrDefault();
        }

        internal static HashSet<string> Words(Page page)
        {
            return new HashSet<string>(Regex.Matches(page.Content.ToLowerInvariant(), @"\p{L}+").Cast<Match>().Select(m => m.Value));
        }
    }

    public class PageClasses : Items<PageClass>
    {
        public PageClass AddNew(string name)
        {
            var pageClass = new PageClass { Name = name };
            Add(pageClass);
            return pageClass;
        }
    }

    public class PageClass
    {
        public string Name { get; set; }
        public PageClassLinks LinksToSections { get; } = new PageClassLinks();
        internal HashSet<string> Words { get; } = new HashSet<string>();
    }

    public class PageClassLink
    {
        public SectionDefinition Section { get; set; }
        public PageRoleEnum PageRole { get; set; }
        public DataSetTableRecord Record { get; set; }
    }

    public class PageClassLinks : Items<PageClassLink>
    {
        public void AddNew(SectionDefinition section, PageRoleEnum pageRole, DataSetTableRecord record)
        {
            Add(new PageClassLink { Section = section, PageRole = pageRole, Record = record });
        }
    }

    public class ClassificationTrainingDocument
    {
        public ClassificationTrainingDocument(Document document)
        {
            ClassificationTrainingPages.AddRange(document.Pages.Select(p => new ClassificationTrainingPage { AsPage = p }));
        }

        public DocumentTrainingStateEnum TrainingState { get; set; }
        public Items<ClassificationTrainingPage> ClassificationTrainingPages { get; } = new Items<ClassificationTrainingPage>();
    }

    public class ClassificationTrainingPage
    {
        public Page AsPage { get; set; }
        public PageClass ReferenceClass { get; set; }
    }

    public class TrainingResults
    {
        public TrainingResult CurrentResults { get; set; }
        public TrainingResult CandidateResults { get; set; }
    }

    /// <summary>The share of the testing pages that the classifier gives their reference class.</summary>
    public class TrainingResult
    {
        public double Accuracy { get; set; }
    }

    public class ClassificationTrainer
    {
        readonly ClassificationTrainingBatch trainingBatch;
        TrainingResult current;

        public ClassificationTrainer(ClassificationTrainingBatch trainingBatch) { this.trainingBatch = trainingBatch; }

        public event IProcessingEvents_OnProgressEventHandler OnProgress;
        public event IProcessingEvents_OnMessageEventHandler OnMessage;
        public event IProcessingEvents_OnWarningEventHandler OnWarning;
        public event IProcessingEvents_OnErrorEventHandler OnError;

        // Training takes effect at once: check-out is not modelled.
        public void CheckOut() { }
        public void CheckIn() { }

        /// <summary>Learns the words of the pages marked for training, then tests on the others.</summary>
        public TrainingResults Train()
        {
            OnMessage?.Invoke("Training the classifier...");
            List<ClassificationTrainingDocument> documents = trainingBatch.AsBatch.Documents.Select(d => d.AsClassificationTrainingDocument).ToList();
            foreach (PageClass pageClass in trainingBatch.Classes)
            {
                pageClass.Words.Clear();
            }
            bool terminate = false;
            for (int i = 0; i < documents.Count && !terminate; i++)
            {
                if (documents[i].TrainingState == DocumentTrainingStateEnum.DTS_ForTraining)
                {
                    foreach (ClassificationTrainingPage page in documents[i].ClassificationTrainingPages.Where(p => p.ReferenceClass != null))
                    {
                        page.ReferenceClass.Words.UnionWith(ClassificationTrainingBatch.Words(page.AsPage));
                    }
                }
                OnProgress?.Invoke((i + 1) * 100 / documents.Count, ref terminate);
            }
            List<ClassificationTrainingPage> testing = documents.Where(d => d.TrainingState == DocumentTrainingStateEnum.DTS_ForTesting)
                .SelectMany(d => d.ClassificationTrainingPages).Where(p => p.ReferenceClass != null).ToList();
            var candidate = new TrainingResult
            {
                Accuracy = testing.Count == 0 ? 0 : testing.Count(p => trainingBatch.Classify(p.AsPage) == p.ReferenceClass) / (double)testing.Count
            };
            OnMessage?.Invoke(string.Format("Classifier trained: {0:P0} of the testing pages classified correctly.", candidate.Accuracy));
            var results = new TrainingResults { CurrentResults = current, CandidateResults = candidate };
            current = candidate;
            return results;
        }
    }
}
