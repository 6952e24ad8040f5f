/*
 * Declares managed views of COM interfaces that the runtime binds to existing COM objects by
 * interface GUID. They let .NET code walk recognized blocks, edit and commit business-unit
 * records, read per-character and checkmark results, set checkmark recognition options and drive
 * classification training. Most collections here reach the same element through both a default
 * indexer and an Item method, and also offer a Count and a COM enumerator. Every member is marked
 * InternalCall and is implemented by the COM object, with each call routed through the runtime's
 * interop layer. For ComImport interfaces, the declared order of members, including each
 * property's get and set, must match the COM method table, so members must not be reordered,
 * inserted or removed.
 */
namespace FCEngine
{
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Guid identifies the COM interface when a COM object is cast to this type; if the object
    /// does not support that GUID, the cast fails with an InvalidCastException.
    /// </summary>
    [ComImport, Guid("C0002066-0000-4AE2-B6DF-B9C873E9B78E"), TypeLibType(4288)]
    public interface IBlocksCollection : IEnumerable
    {
        /// <summary>
        /// Redeclared with new so that foreach over this interface uses the enumerator the COM
        /// object returns rather than the inherited IEnumerable member.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new IEnumerator GetEnumerator();
        /// <summary>
        /// DispId 0 makes this indexer the default member for late-bound callers, and IndexerName
        /// names it Element for languages that call indexers by name; the COM object decides which
        /// Index values are valid.
        /// </summary>
        [IndexerName("Element"), DispId(0)]
        IBlock this[[In] int Index] { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)][return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Count has only a getter, so the interface has no slot for setting it.
        /// </summary>
        [DispId(2)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] get; }
        /// <summary>
        /// Item reaches the same elements as the indexer, for callers that cannot use indexers.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IBlock Item([In] int Index);
        /// <summary>
        /// The block is passed as a COM interface pointer; a managed object given here is exposed
        /// to COM through a callable wrapper.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        void Add([In, MarshalAs(UnmanagedType.Interface)] IBlock Item);
    }

    [ComImport, TypeLibType(4288), Guid("C0002090-0000-4AE2-B6DF-B9C873E9B78E")]
    public interface IBusinessUnitRecord
    {
        /// <summary>
        /// Fields are reached only through this indexer keyed by RecordFieldTypeEnum; values cross
        /// the boundary as BSTRs both ways, and the setter's value is marked In, so no changed
        /// string is handed back.
        /// </summary>
        [IndexerName("Field"), DispId(1)]
        string this[[In] RecordFieldTypeEnum FieldType] { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)][return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1)][param: In, MarshalAs(UnmanagedType.BStr)] set; }
    }

    [ComImport, Guid("C0002092-0000-4AE2-B6DF-B9C873E9B78E"), TypeLibType(4288)]
    public interface IBusinessUnitRecords : IEnumerable
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]
        new IEnumerator GetEnumerator();
        [IndexerName("Element"), DispId(0)]
        IBusinessUnitRecord this[[In] int Index] { [DispId(0), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(2)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] get; }
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]
        IBusinessUnitRecord Item([In] int Index);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        void DeleteAll();
        /// <summary>
        /// AddNew returns the created record so the caller can fill it through the Field indexer,
        /// while DeleteAt and DeleteAll remove records by position or all at once.
        /// </summary>
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]
        IBusinessUnitRecord AddNew();
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
        void DeleteAt([In] int Index);
        /// <summary>
        /// The query text goes to the COM object as a BSTR, which interprets it and returns an
        /// ILookUpResult.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)][return: MarshalAs(UnmanagedType.Interface)]
        ILookUpResult LookUp([In, MarshalAs(UnmanagedType.BStr)] string Query);
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
        void UpdateFromDB();
        /// <summary>
        /// The IProcessingEvents callback may be a managed implementation, which COM then reaches
        /// through a callable wrapper; the result comes back as an IRejectedDataSetRecords
        /// collection.
        /// </summary>
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]
        IRejectedDataSetRecords Commit([In, MarshalAs(UnmanagedType.Interface)] IProcessingEvents Callback);
    }

    /// <summary>
    /// Rectangle, page, language and the flag properties are read-write, while the last three
    /// members expose getters only.
    /// </summary>
    [TypeLibType(4288), ComImport, Guid("C0002029-0000-4AE2-B6DF-B9C873E9B78E")]
    public interface ICharParams
    {
        [DispId(1)]
        IRectangle Rectangle { [DispId(1), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1)][param: In, MarshalAs(UnmanagedType.Interface)] set; }
        [DispId(2)]
        int PageId { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] get; [DispId(2), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(3)]
        LanguageIdEnum LanguageId { [DispId(3), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(3), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(4)]
        bool IsSuspicious { [DispId(4), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(4), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(5)]
        bool NeedsVerification { [DispId(5), MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] set; }
        [DispId(6)]
        bool NeedsGroupVerification { [DispId(6), MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] set; }
        [DispId(7)]
        bool IsEditedByUser { [DispId(7), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(7), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(8)]
        bool IsEditedByRules { [DispId(8), MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(8)] set; }
        /// <summary>
        /// Only getters are declared here; adding a setter would shift the slot of every later
        /// member and send calls to the wrong methods.
        /// </summary>
        [DispId(9)]
        int CharConfidence { [DispId(9), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(10)]
        int RecognizedWordIndex { [DispId(10), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(11)]
        int RecognizedWordCharacterIndex { [DispId(11), MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    /// <summary>
    /// Every member of a single checkmark result is read-only.
    /// </summary>
    [ComImport, Guid("C0002026-0000-4AE2-B6DF-B9C873E9B78E"), TypeLibType(4288)]
    public interface ICheckmarkBlock
    {
        [DispId(1)]
        bool IsChecked { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] get; }
        [DispId(2)]
        bool IsSuspicious { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] get; }
        [DispId(3)]
        IRectangle Rectangle { [MethodImpl(MethodImplOptions.InternalCall), DispId(3)][return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    [TypeLibType(4288), ComImport, Guid("C0002027-0000-4AE2-B6DF-B9C873E9B78E")]
    public interface ICheckmarkGroupBlock : IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new IEnumerator GetEnumerator();
        /// <summary>
        /// Like the other collections, this one has a default indexer at DispId 0, Count and Item,
        /// but no Add, so managed code cannot grow the group through this interface.
        /// </summary>
        [DispId(0), IndexerName("Element")]
        ICheckmarkBlock this[[In] int Index] { [DispId(0), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(2)]
        int Count { [DispId(2), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)][return: MarshalAs(UnmanagedType.Interface)]
        ICheckmarkBlock Item([In] int Index);
    }

    [ComImport, Guid("C000203F-0000-4AE2-B6DF-B9C873E9B78E"), TypeLibType(4288)]
    public interface ICheckmarkGroupRecognitionParams
    {
        [DispId(1)]
        CheckmarkTypeEnum CheckmarkType { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] get; [DispId(1), MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// Minimum and maximum are plain int properties, so any check of their values, such as one
        /// against the other, happens only inside the COM object.
        /// </summary>
        [DispId(2)]
        int MinimumCheckedInGroup { [DispId(2), MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] set; }
        [DispId(3)]
        int MaximumCheckedInGroup { [DispId(3), MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] set; }
        [DispId(4)]
        bool IsCorrectionEnabled { [DispId(4), MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] set; }
        [DispId(5)]
        IImageProcessingParams ImageProcessingParams { [DispId(5), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(5)][param: In, MarshalAs(UnmanagedType.Interface)] set; }
    }

    [ComImport, TypeLibType(4288), Guid("C000203E-0000-4AE2-B6DF-B9C873E9B78E")]
    public interface ICheckmarkRecognitionParams
    {
        /// <summary>
        /// CheckmarkType and IsCorrectionEnabled use DispIds 1 and 2 here but 1 and 4 in the group
        /// variant, so late-bound callers must use each interface's own ids.
        /// </summary>
        [DispId(1)]
        CheckmarkTypeEnum CheckmarkType { [DispId(1), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(2)]
        bool IsCorrectionEnabled { [DispId(2), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(2), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(3)]
        IImageProcessingParams ImageProcessingParams { [MethodImpl(MethodImplOptions.InternalCall), DispId(3)][return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(3)][param: In, MarshalAs(UnmanagedType.Interface)] set; }
    }

    /// <summary>
    /// The managed declaration enforces no order among CheckOut, UndoCheckout, CheckIn and Train.
    /// </summary>
    [Guid("C00020B9-0000-4AE2-B6DF-B9C873E9B78E"), ComImport, TypeLibType(4288)]
    public interface IClassificationTrainer
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        void CheckOut();
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        void UndoCheckout();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        void CheckIn();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)][return: MarshalAs(UnmanagedType.Interface)]
        ITrainingResults Train();
        /// <summary>
        /// The training parameters can only be read through this interface, not replaced with
        /// another object.
        /// </summary>
        [DispId(5)]
        IClassificationTrainingParams ClassificationTrainingParams { [DispId(5), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    /// <summary>
    /// This interface uses a different TypeLibType value and puts DispIds only on the indexer and
    /// Count; its other members are reached by their position in the method table.
    /// </summary>
    [TypeLibType(4480), Guid("C00020B8-0000-4AE2-B6DF-B9C873E9B78E"), ComImport]
    public interface IClassificationTrainingBatches : IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]
        new IEnumerator GetEnumerator();
        [DispId(0), IndexerName("Element")]
        IClassificationTrainingBatch this[[In] int Index] { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// AddNew creates and returns a batch, while FindById and FindByName look up an existing
        /// one by integer id or by a name passed as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]
        IClassificationTrainingBatch AddNew();

        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        IClassificationTrainingBatch FindById([In] int Id);
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        IClassificationTrainingBatch FindByName([In, MarshalAs(UnmanagedType.BStr)] string Name);
        [DispId(5)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        IClassificationTrainingBatch Item([In] int Index);
        /// <summary>
        /// DeleteAt removes one batch by position and DeleteAll removes every batch; both must stay
        /// after Item to keep their slots.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DeleteAt([In] int Index);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DeleteAll();
    }
}
