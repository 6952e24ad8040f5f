namespace FCEngine
{
    using System;
    using System.Runtime.InteropServices;

    // Declarations that the interop files use but none of them holds, written from their callers.
    // The type library's ids of the interfaces that no file names are not known here, so those
    // carry no Guid and are not ComImport; where an id is named elsewhere in the interop, it is used.

    #region Coclass interfaces
    [ComImport, Guid("C0002061-0000-4AE2-B6DF-B9C873E9B78E"), CoClass(typeof(ScanManagerClass))]
    public interface ScanManager : IScanManager, DIScanManagerEvents_Event { }

    /// <summary>
    /// CoClass lets callers write new ScanSource(): the compiler creates ScanSourceClass and casts
    /// it to this interface.
    /// </summary>
    [ComImport, Guid("C000208A-0000-4AE2-B6DF-B9C873E9B78E"), CoClass(typeof(ScanSourceClass))]
    public interface ScanSource : IScanSource { }

    [ComImport, Guid("C000208B-0000-4AE2-B6DF-B9C873E9B78E"), CoClass(typeof(ScanSourcesClass))]
    public interface ScanSources : IScanSources { }
    #endregion

    #region Event interfaces, sinks and delegates
    /// <summary>
    /// Each pair names a source interface and the provider class that connects handlers to it; the
    /// provider has to implement this interface's events.
    /// </summary>
    [ComVisible(false), ComEventInterface(typeof(DIBatchEvents), typeof(DIBatchEvents_EventProvider))]
    public interface DIBatchEvents_Event { }

    [ComVisible(false), ComEventInterface(typeof(IBatchEvents), typeof(IBatchEvents_EventProvider))]
    public interface IBatchEvents_Event { }

    [ComVisible(false), ComEventInterface(typeof(DIProcessingEvents), typeof(DIProcessingEvents_EventProvider))]
    public interface DIProcessingEvents_Event { }

    [ComVisible(false), ComEventInterface(typeof(DICollectionEvents), typeof(DICollectionEvents_EventProvider))]
    public interface DICollectionEvents_Event { }

    [ComVisible(false), ComEventInterface(typeof(ICollectionEvents), typeof(ICollectionEvents_EventProvider))]
    public interface ICollectionEvents_Event { }

    [ComVisible(false), ComEventInterface(typeof(DIScanManagerEvents), typeof(DIScanManagerEvents_EventProvider))]
    public interface DIScanManagerEvents_Event { }

    [ComVisible(false), ComEventInterface(typeof(IScanManagerEvents), typeof(IScanManagerEvents_EventProvider))]
    public interface IScanManagerEvents_Event { }

    /// <summary>
    /// Dispatch form of the collection events. ICollectionEvents below carries the same call over a
    /// vtable under a Guid one lower.
    /// </summary>
    [ComImport, Guid("C000205D-0000-4AE2-B6DF-B9C873E9B78E"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface DICollectionEvents
    {
        void OnCollectionChanged([In] bool IsCollectionReset, [In, MarshalAs(UnmanagedType.Interface)] IIntsCollection Added, [In, MarshalAs(UnmanagedType.Interface)] IIntsCollection Deleted, [In, MarshalAs(UnmanagedType.Interface)] IIntsCollection Modified);
    }

    /// <summary>
    /// An IUnknown interface is called by slot, so its member order is its vtable order and must
    /// not change.
    /// </summary>
    [ComImport, Guid("C000205C-0000-4AE2-B6DF-B9C873E9B78E"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ICollectionEvents
    {
        void OnCollectionChanged([In] bool IsCollectionReset, [In, MarshalAs(UnmanagedType.Interface)] IIntsCollection Added, [In, MarshalAs(UnmanagedType.Interface)] IIntsCollection Deleted, [In, MarshalAs(UnmanagedType.Interface)] IIntsCollection Modified);
    }

    /// <summary>
    /// Each handler's parameters must match the event method it stands for, in order and type.
    /// </summary>
    [ComVisible(false)]
    public delegate void DICollectionEvents_OnCollectionChangedEventHandler([In] bool IsCollectionReset, [In] IIntsCollection Added, [In] IIntsCollection Deleted, [In] IIntsCollection Modified);
    [ComVisible(false)]
    public delegate void ICollectionEvents_OnCollectionChangedEventHandler([In] bool IsCollectionReset, [In] IIntsCollection Added, [In] IIntsCollection Deleted, [In] IIntsCollection Modified);
    [ComVisible(false)]
    public delegate void DIProcessingEvents_OnErrorEventHandler([In, MarshalAs(UnmanagedType.BStr)] string Message);
    [ComVisible(false)]
    public delegate void DIProcessingEvents_OnWarningEventHandler([In, MarshalAs(UnmanagedType.BStr)] string Message);
    [ComVisible(false)]
    public delegate void DIProcessingEvents_OnMessageEventHandler([In, MarshalAs(UnmanagedType.BStr)] string Message);
    /// <summary>
    /// [In, Out] ref returns the value a handler stores in MessageBoxResult to the engine.
    /// </summary>
    [ComVisible(false)]
    public delegate void DIBatchEvents_OnWarningEventHandler([In, MarshalAs(UnmanagedType.Interface)] IPage Page, [In, MarshalAs(UnmanagedType.BStr)] string Text, [In, MarshalAs(UnmanagedType.BStr)] string Title, [In] int Type, [In, Out] ref int MessageBoxResult);
    /// <summary>
    /// Setting CancelScanning in a handler is returned to the engine through the ref.
    /// </summary>
    [ComVisible(false)]
    public delegate void IScanManagerEvents_NewImageEventHandler([In, MarshalAs(UnmanagedType.BStr)] string ScannedImage, [In, Out] ref bool CancelScanning);
    #endregion

    #region Types named only as parameters or results
    /// <summary>
    /// These have no members. Values of them can be passed on and returned, but nothing can be
    /// called on them.
    /// </summary>
    public interface IScanCallback { }
    public interface IVendorRecord { }
    public interface ICountry { }
    public interface IClassificationTrainingParams { }
    public interface ILookUpResult { }
    public interface IMultiProcessingParams { }
    public interface ISectionDefinitionsCollection { }
    public interface IPageAnalysisParams { }
    public interface IPageDefinition { }
    public interface IDBFExportParams { }
    public interface IDataSetTableColumn { }
    public interface ICustomLanguages { }
    public interface IInvoiceSettings { }
    public interface IOfficeConverterSettings { }
    public interface IProjectProperties { }
    public interface IVerificationSession { }
    public interface ISeparatorRecognitionParams { }
    public interface IStaticTextRecognitionParams { }
    public interface ITrainingField { }
    public interface ISimpleLanguage { }
    public interface ITrainingResult { }
    #endregion

    #region Interfaces that the samples call, with the members they call
    /// <summary>
    /// This holds only the members the samples call. With no ComImport and no Guid, it gives the
    /// shape of those calls, not the type library's layout.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IDataSet
    {
        IDataSetTableRecords TableRecords { [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISectionDefinitions
    {
        /// <summary>
        /// IndexerName compiles the indexer to get_Element rather than get_Item, the name used
        /// across this interop.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("Element")]
        ISectionDefinition this[[In] int Index] { [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface INlpModels
    {
        ISegmentationModelHandler SegmentationModelHandler { [return: MarshalAs(UnmanagedType.Interface)] get; }

        IExtractionModels ExtractionModels { [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISegmentationModelHandler
    {
        [return: MarshalAs(UnmanagedType.Interface)]
        ISegmentationModel AddNewSegmentationModel([In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.Interface)] ILanguage Language);
    }

    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISegmentationModel
    {
        /// <summary>
        /// Settable, so a model's result fields can be replaced as a whole.
        /// </summary>
        IFieldDefinitionsCollection ResultFields { [return: MarshalAs(UnmanagedType.Interface)] get; [param: In, MarshalAs(UnmanagedType.Interface)] set; }
    }

    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IExtractionModels
    {
        [return: MarshalAs(UnmanagedType.Interface)]
        IExtractionModel AddNew([In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.Interface)] IFieldDefinition Source, [In, MarshalAs(UnmanagedType.Interface)] ILanguage Language);
    }

    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IClassificationTrainingBatch
    {
        IBatch AsBatch { [return: MarshalAs(UnmanagedType.Interface)] get; }

        IPageClasses Classes { [return: MarshalAs(UnmanagedType.Interface)] get; }

        IClassificationTrainer ClassificationTrainer { [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IPageClass
    {
        string Name { [return: MarshalAs(UnmanagedType.BStr)] get; }

        IPageClassLinks LinksToSections { [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IPageClassLinks
    {
        void AddNew([In, MarshalAs(UnmanagedType.Interface)] ISectionDefinition Section, [In] PageRoleEnum PageRole, [In, MarshalAs(UnmanagedType.Interface)] IDataSetTableRecord Record);
    }

    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ITrainingResults
    {
        ITrainingResult CurrentResults { [return: MarshalAs(UnmanagedType.Interface)] get; }

        ITrainingResult CandidateResults { [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IPredefinedLanguages
    {
        /// <summary>
        /// The lookup is by internal name, not by display name.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        ILanguage FindLanguage([In, MarshalAs(UnmanagedType.BStr)] string InternalName);
    }
    #endregion
}
