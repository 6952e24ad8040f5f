/*
 * Declares managed views of COM interfaces that a native engine exposes, so .NET code can call the
 * engine without managed method bodies. Each interface is dual: C# calls go through vtable slots
 * in declaration order, and late-bound clients use the DispId numbers. The collection interfaces
 * (IBatchTypes, IBatches, IBlockDefinitions, IBlocks, IBlockTypesCollection) share a shape of
 * indexer, Count, Item and, in most of them, add and delete calls, and they return element
 * interfaces such as IBatchType, IBatch, IBlock and IBlockDefinition. A batch type is added by
 * passing an IBatchTypeParams, and a batch can then be added from that type, so objects flow from
 * one interface into another as COM interface pointers.
 */
namespace FCEngine
{
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport with a fixed Guid makes the runtime ask the native object for exactly this
    /// interface id, so the Guid must stay identical to the native definition or casting a returned
    /// object to this interface fails. Because calls are early-bound through the vtable, the
    /// declaration order of members sets their slots, and moving or inserting a member sends calls
    /// to the wrong native method.
    /// </summary>
    [Guid("C00020AF-0000-4ae2-B6DF-B9C873E9B78E")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    [ComImport]
    public interface IBatchTypeParams
    {
        /// <summary>
        /// The getter and setter share DispId 1, and both marshal the value as a COM interface
        /// pointer, so any assigned object must be one the runtime can expose to COM.
        /// </summary>
        [DispId(1)]
        IFullTextRecognitionParams FullTextRecognitionParams
        {
            // InternalCall with MethodCodeType.Runtime means the accessor has no managed body; the
            // CLR forwards the call to the native object's slot for it.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
            [param: MarshalAs(UnmanagedType.Interface), In]
            set;
        }

        /// <summary>
        /// The bool has no MarshalAs, so on a COM interface it uses the default COM interop boolean
        /// marshalling in both accessors.
        /// </summary>
        [DispId(2)]
        bool UseClassifier
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
            [param: In]
            set;
        }

        /// <summary>
        /// Follows the same pattern as FullTextRecognitionParams: an interface-typed value with a
        /// getter and an [In] setter under one DispId.
        /// </summary>
        [DispId(3)]
        IClassificationTrainingBatch ClassificationBatch
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
            [param: MarshalAs(UnmanagedType.Interface), In]
            set;
        }

        [DispId(4)]
        bool ShouldExportUnknownDocuments
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
            [param: In]
            set;
        }

        /// <summary>
        /// There is no setter, so callers can only obtain this IImageExportParams through the
        /// property and cannot assign a different instance.
        /// </summary>
        [DispId(5)]
        IImageExportParams ExportParamsForUnknownDocuments
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }

    /// <summary>
    /// Deriving from IEnumerable lets foreach work on the returned proxy, with enumeration served
    /// by the GetEnumerator declared below.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual), Guid("C0002073-0000-4ae2-B6DF-B9C873E9B78E")]
    public interface IBatchTypes : IEnumerable
    {
        /// <summary>
        /// The new modifier hides IEnumerable.GetEnumerator, so enumeration goes through this
        /// interface's DispId 1 slot and the enumerator comes back marshalled from a COM interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new IEnumerator GetEnumerator();

        /// <summary>
        /// DispId 0 marks the default member for late-bound callers. IndexerName("Element") renames
        /// the generated indexer property from its default name Item, which would otherwise clash
        /// with the Item method declared below.
        /// </summary>
        [DispId(0), IndexerName("Element")]
        IBatchType this[[In] int Index]
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(2)]
        int Count
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
            get;
        }

        /// <summary>
        /// Item(Index) is the method form of the indexer, with its own DispId 3 and vtable slot,
        /// and it returns the same IBatchType element type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IBatchType Item([In] int Index);
        /// <summary>
        /// The name crosses as a BSTR and the params object as an interface pointer, and the result
        /// is the IBatchType proxy returned by the native side; that proxy is what AddNewEx on
        /// IBatches accepts.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IBatchType AddNew([MarshalAs(UnmanagedType.BStr), In] string Name, [MarshalAs(UnmanagedType.Interface), In] IBatchTypeParams Params);
        /// <summary>
        /// The entry to remove is identified by an IBatchType interface pointer rather than by a
        /// position.
        /// </summary>
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Delete([MarshalAs(UnmanagedType.Interface), In] IBatchType Item);
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DeleteAll();
    }

    /// <summary>
    /// In this interface AddNew (DispId 2) comes before Count (DispId 3), unlike IBatchTypes, and
    /// that order fixes the vtable slots, so the two collections cannot be rearranged to match each
    /// other.
    /// </summary>
    [ComImport, Guid("C0002003-0000-4ae2-B6DF-B9C873E9B78E"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    public interface IBatches : IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new IEnumerator GetEnumerator();
        /// <summary>
        /// Same default-member and Element renaming as in IBatchTypes; the rename keeps the indexer
        /// from clashing with Item(Index).
        /// </summary>
        [DispId(0), IndexerName("Element")]
        IBatch this[[In] int Index]
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IBatch AddNew();
        [DispId(3)]
        int Count
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IBatch Item([In] int Index);
        /// <summary>
        /// DeleteById and FindById take an integer Id, a parameter separate from the positional
        /// Index used by the indexer and Item.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
        void DeleteById([In] int Id);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)]
        void DeleteAll();
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IBatch FindById([In] int Id);
        /// <summary>
        /// The name is passed as a BSTR, so a .NET string crosses without any extra conversion by
        /// the caller.
        /// </summary>
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IBatch FindByName([In, MarshalAs(UnmanagedType.BStr)] string Name);
        /// <summary>
        /// AddNewEx is the typed counterpart of the parameterless AddNew: it takes an IBatchType,
        /// such as one returned by IBatchTypes.AddNew or its indexer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(9)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IBatch AddNewEx([MarshalAs(UnmanagedType.Interface), In] IBatchType Type);
    }

    /// <summary>
    /// A block links into a tree through Parent and Children, and to a page, a field and their
    /// definitions; the As* methods at the end each return a specialised view of the same block
    /// through their own DispId.
    /// </summary>
    [Guid("C0002022-0000-4ae2-B6DF-B9C873E9B78E"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual), ComImport]
    public interface IBlock
    {
        [DispId(1)]
        BlockTypeEnum Type
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
            get;
        }

        [DispId(2)]
        IBlock Parent
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Children is returned as IBlocks, which has no add or delete members, so this collection
        /// can only be read and enumerated from managed code.
        /// </summary>
        [DispId(3)]
        IBlocks Children
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(4)]
        IPage Page
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(5)]
        IField Field
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(6)]
        IBlockDefinition BlockDefinition
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(7)]
        IFieldDefinition FieldDefinition
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(7)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Region is the only settable property on IBlock; both accessors share DispId 8 and
        /// marshal the region as an interface pointer.
        /// </summary>
        [DispId(8)]
        IRegion Region
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(8)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(8)]
            [param: In, MarshalAs(UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// Move takes two integer offsets and sits in slot order between Region and IsMatched, so
        /// its position must be kept with respect to both.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(9)]
        void Move([In] int DeltaX, [In] int DeltaY);
        [DispId(10)]
        bool IsMatched
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(10)]
            get;
        }

        /// <summary>
        /// Page has a default of null, so C# callers may omit it; the omitted argument crosses as a
        /// null interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(11)]
        void MatchBlock([MarshalAs(UnmanagedType.Interface), In] IRegion Region, [MarshalAs(UnmanagedType.Interface), In] IPage Page = null);
        /// <summary>
        /// Each As* call asks the native object for a view through its own DispId, 12 to 16, rather
        /// than through a managed cast.
        /// </summary>
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ITextBlock AsTextBlock();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(13)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IBarcodeBlock AsBarcodeBlock();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(14)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ICheckmarkBlock AsCheckmarkBlock();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(15)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ICheckmarkGroupBlock AsCheckmarkGroupBlock();
        /// <summary>
        /// 0x10 is DispId 16, following on from AsCheckmarkGroupBlock at 15.
        /// </summary>
        [DispId(0x10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ITableBlock AsTableBlock();
    }

    /// <summary>
    /// The definition side of a block: Id, Name, Type, Page and Field are read-only, Region and
    /// RecognitionParams can be set, and Children gives nested definitions as IBlockDefinitions.
    /// </summary>
    [ComImport, Guid("C0002038-0000-4ae2-B6DF-B9C873E9B78E"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    public interface IBlockDefinition
    {
        [DispId(1)]
        int Id
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
            get;
        }

        [DispId(2)]
        string Name
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(3)]
        BlockTypeEnum Type
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
            get;
        }

        /// <summary>
        /// Page here is an IPageDefinition, whereas IBlock.Page returns an IPage, so definitions
        /// link to page definitions.
        /// </summary>
        [DispId(4)]
        IPageDefinition Page
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(5)]
        IFieldDefinition Field
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(6)]
        IRegion Region
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)]
            [param: In, MarshalAs(UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// Move has the same signature as IBlock.Move but DispId 7 and a different slot, so the two
        /// cannot be called through each other's interface.
        /// </summary>
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Move([In] int DeltaX, [In] int DeltaY);
        [DispId(8)]
        IRecognitionParams RecognitionParams
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(8)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(8)]
            [param: In, MarshalAs(UnmanagedType.Interface)]
            set;
        }

        [DispId(9)]
        IBlockDefinitions Children
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(9)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// AsTableBlockDefinition returns a table-specific view under DispId 10, in the same way
        /// the As* methods work on IBlock.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(10)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ITableBlockDefinition AsTableBlockDefinition();
    }

    /// <summary>
    /// Collection of block definitions, with enumeration, an indexer, AddNew, Count, Item and
    /// deletion by Id or of all entries.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual), ComImport, Guid("C0002039-0000-4ae2-B6DF-B9C873E9B78E")]
    public interface IBlockDefinitions : IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new IEnumerator GetEnumerator();
        [DispId(0), IndexerName("Element")]
        IBlockDefinition this[[In] int Index]
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Arguments are passed in the order type, region, name; the type crosses as an enum value,
        /// the region as an interface pointer and the name as a BSTR.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IBlockDefinition AddNew([In] BlockTypeEnum Type, [In, MarshalAs(UnmanagedType.Interface)] IRegion Region, [MarshalAs(UnmanagedType.BStr), In] string Name);
        [DispId(3)]
        int Count
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
            get;
        }

        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IBlockDefinition Item([In] int Index);
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DeleteById([In] int Id);
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DeleteAll();
    }

    /// <summary>
    /// This collection holds BlockTypeEnum values rather than interfaces and does not derive from
    /// IEnumerable, so foreach is not available; callers loop from zero to Count with the indexer
    /// or Item. Its DispIds start at 0 and then 2, with no member at 1.
    /// </summary>
    [Guid("C00010D4-0000-4ae2-B6DF-B9C873E9B78E"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual), ComImport]
    public interface IBlockTypesCollection
    {
        [DispId(0), IndexerName("Element")]
        BlockTypeEnum this[[In] int Index]
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0)]
            get;
        }
        /// <summary>
        /// Add takes the enum value directly; it crosses as the enum's underlying integer.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Add([In] BlockTypeEnum Value);
        [DispId(3)]
        int Count
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
            get;
        }

        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        BlockTypeEnum Item([In] int Index);
        /// <summary>
        /// DeleteAt removes by position, unlike the Id-based DeleteById of IBatches and
        /// IBlockDefinitions.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
        void DeleteAt([In] int Index);
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DeleteAll();
    }

    /// <summary>
    /// IBlocks exposes only enumeration, an indexer, Count and Item, so blocks are read through it
    /// but not created or removed.
    /// </summary>
    [ComImport, Guid("C0002019-0000-4ae2-B6DF-B9C873E9B78E"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    public interface IBlocks : IEnumerable
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new IEnumerator GetEnumerator();
        [DispId(0), IndexerName("Element")]
        IBlock this[[In] int Index]
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(2)]
        int Count
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
            get;
        }

        /// <summary>
        /// Item(Index) mirrors the indexer under DispId 3 and returns the same IBlock element type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IBlock Item([In] int Index);
    }
}
