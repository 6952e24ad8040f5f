/*
 * Declares managed views of interfaces exposed by a native COM server, so C# calls them through
 * runtime-callable wrappers instead of P/Invoke. IEngineLoader.GetEngine returns the IEngine,
 * which acts as a factory: it creates parameter objects, collections, regions and texts, opens or
 * creates projects, loads image documents, and controls logging and licensing. Every member is an
 * InternalCall stub with no managed body, and each interface's Guid is the IID the runtime asks
 * the server for. The interfaces are dual, so the order in which members are declared fixes their
 * vtable slots, and each DispId serves late-bound callers; both must match the server's type
 * library.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Collections;

namespace FCEngine
{
    /// <summary>
    /// No InterfaceType attribute is given, so the runtime treats this interface as dual: the
    /// IDispatch methods come first, then one slot per accessor or method in the order written.
    /// Inserting, removing or reordering a member, including putting a set before its get, shifts
    /// every later slot. Calls then reach the wrong native function even though the code still
    /// compiles.
    /// </summary>
    [ComImport, Guid("C0002000-0000-4AE2-B6DF-B9C873E9B78E"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IEngine
    {
        /// <summary>
        /// The getter and setter share DispId 1, as a COM property pair does. [param: In] makes the
        /// new value flow into the server only.
        /// </summary>
        [DispId(1)]
        MessagesLanguageEnum MessagesLanguage
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1)]
            get;
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1)]
            set;
        }

        /// <summary>
        /// Typed as long, which is an 8-byte integer in both 32- and 64-bit processes. An IntPtr
        /// value needs an explicit ToInt64 before it can be assigned here.
        /// </summary>
        [DispId(2)]
        long ParentWindow
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2)]
            get;
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2)]
            set;
        }

        /// <summary>
        /// The marshaler converts between .NET strings and BSTRs in both directions. The BSTR
        /// returned by the getter is copied into a managed string and then freed.
        /// </summary>
        [DispId(3)]
        string ApplicationTitle
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(3)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [param: MarshalAs(UnmanagedType.BStr), In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(3)]
            set;
        }

        /// <summary>
        /// The returned interface pointer is wrapped in an RCW. If the server reports a failing
        /// HRESULT, the runtime throws an exception instead of returning, because PreserveSig is
        /// not set.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IProject OpenProject([In, MarshalAs(UnmanagedType.BStr)] string Path);

        /// <summary>
        /// Each Create* member returns an interface pointer that the runtime wraps in an RCW. The
        /// wrapper holds the COM reference until it is collected or released with
        /// Marshal.ReleaseComObject.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IStringsCollection CreateStringsCollection();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IIntsCollection CreateIntsCollection();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ICharParams CreateCharParams();

        /// <summary>
        /// The enum argument is passed by value as its underlying integer, so a value cast from an
        /// out-of-range int reaches the server unchecked.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IExportParams CreateExportParams([In] ExportDestinationTypeEnum Type);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISectionDefinitionsCollection CreateSectionDefinitionsCollection();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPageAnalysisParams CreatePageAnalysisParams();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IImageLoadingParams CreateImageLoadingParams();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IImageGroupingParams CreateImageGroupingParams();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFieldValuesCollection CreateFieldValuesCollection();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IImageModification CreateImageModification();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(15)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRegion CreateRegion();

        /// <summary>
        /// The four ints are positional, in the order Left, Top, Right, Bottom. Swapping two of
        /// them still compiles, since all four share one type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(16)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRectangle CreateRectangle([In] int Left, [In] int Top, [In] int Right, [In] int Bottom);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(17)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IImageProcessingParams CreateImageProcessingParams();

        /// <summary>
        /// When WriteMethodCalls is omitted, C# inserts true at the call site. That default is
        /// compiled into each caller, so changing it here only affects code compiled afterward. The
        /// bool is marshaled as a VARIANT_BOOL, the default for COM interfaces.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(18)]
        void StartLogging([In, MarshalAs(UnmanagedType.BStr)] string LogFileName, [In] bool WriteMethodCalls = true);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(19)]
        void StopLogging();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(20)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IBarcodeParams CreateBarcodeParams();

        /// <summary>
        /// Omitting CharParams passes null, which reaches the server as a null interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(21)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IText CreateText([In, MarshalAs(UnmanagedType.BStr)] string Str, [In, MarshalAs(UnmanagedType.Interface)] ICharParams CharParams = null);

        /// <summary>
        /// The return type is the ScanManager type itself rather than an I-prefixed interface. It
        /// is still marshaled as an interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(22)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ScanManager CreateScanManager();

        /// <summary>
        /// This property has only a getter, so it takes one vtable slot where the read-write
        /// properties above take two.
        /// </summary>
        [DispId(23)]
        IPredefinedLanguages PredefinedLanguages
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(23)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(24)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IImageProcessingTools CreateImageProcessingTools();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(25)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFileExportParams CreateFileExportParams();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(26)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IBlocksCollection CreateBlocksCollection();

        [DispId(27)]
        ILicenseCollection Licenses
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(27)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(28)]
        ILicense CurrentLicense
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(28)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Both arguments flow into the server only. The license is passed as the interface pointer
        /// that the caller's wrapper already holds.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(29)]
        void SetCurrentLicense([In, MarshalAs(UnmanagedType.Interface)] ILicense TargetLicense, [In, MarshalAs(UnmanagedType.BStr)] string CustomerProjectId);

        /// <summary>
        /// The handle travels as a plain 64-bit integer, so the marshaler does nothing with the
        /// memory behind it. An IntPtr from Marshal.AllocHGlobal has to be converted with ToInt64
        /// first.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(30)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IImageDocument LoadImageDocFromMemory([In] long HGlobal);

        [DispId(31)]
        IMultiProcessingParams MultiProcessingParams
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(31)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(32)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRecognizedWordInfo CreateRecognizedWordInfo();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(33)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRecognizedCharacterInfo CreateRecognizedCharacterInfo();

        /// <summary>
        /// The bool is marshaled as a VARIANT_BOOL, so true reaches the server as -1 rather than 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(34)]
        void EnableRecognitionVariants([In] bool Value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(35)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IJpegExtendedParams CreateJpegExtendedParams();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(36)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IImageDocument LoadImageDocument([In, MarshalAs(UnmanagedType.BStr)] string Path);

        [DispId(37)]
        string Version
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(37)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(38)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IImageDocument LoadImageDocFromFile([In, MarshalAs(UnmanagedType.BStr)] string Path);

        /// <summary>
        /// The DispIds jump from 38 to 48 here. IDispatch only matches ids exactly, so they must
        /// stay as declared and not be renumbered into sequence; the vtable slot still follows
        /// declaration order.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(48)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPngExtendedParams CreatePngExtendedParams();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(49)]
        void LogUnreleasedObjects();

        /// <summary>
        /// The getter is flagged FHidden, which hides it from type-library browsers. It remains
        /// callable through both its vtable slot and DispId 50.
        /// </summary>
        [DispId(50)]
        int TotalObjectsCount
        {
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(50)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(51)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDoublesCollection CreateDoublesCollection();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(52)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IProject CreateProject([In, MarshalAs(UnmanagedType.BStr)] string ProjectPath);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(53)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRegionsCollection CreateRegionsCollection();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(54)]
        void UpdateProject([In, MarshalAs(UnmanagedType.BStr)] string Path);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(55)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFieldDefinitionsCollection CreateFieldDefinitionsCollection();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(56)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IProject CreateInvoiceProject([In, MarshalAs(UnmanagedType.BStr)] string ProjectPath, [In] InvoiceProjectTypeEnum ProjectType);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(57)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IProject CreateReceiptProject([In, MarshalAs(UnmanagedType.BStr)] string ProjectPath);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(58)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ITextsCollection CreateTextsCollection();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(59)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IBlockTypesCollection CreateBlockTypesCollection();
    }

    /// <summary>
    /// Next returns the word as its result and writes Confidence through an out int, which is
    /// passed as a pointer the server fills. Reset takes the earlier slot, so the two must keep
    /// this order.
    /// </summary>
    [ComImport, Guid("C000206A-0000-4AE2-B6DF-B9C873E9B78E"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IEnumDictionaryWords
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void Reset();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Next(out int Confidence);
    }

    /// <summary>
    /// Because these are declared inside namespace FCEngine, the simple names IEnumerable and
    /// IEnumerator bind to these COM interfaces here, not to the System.Collections types imported
    /// by the using directive. foreach still works on them through the pattern-based GetEnumerator,
    /// Current and MoveNext.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("C0001003-0000-4AE2-B6DF-B9C873E9B78E")]
    public interface IEnumerable
    {
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IEnumerator GetEnumerator();
    }

    /// <summary>
    /// Current is marshaled as a VARIANT (UnmanagedType.Struct) and arrives as object, so callers
    /// cast it to the interface or value they expect.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("C0001004-0000-4AE2-B6DF-B9C873E9B78E")]
    public interface IEnumerator
    {
        [DispId(1)]
        object Current
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
        }

        /// <summary>
        /// MoveNext returns a VARIANT_BOOL that becomes a C# bool, so a foreach loop stops when it
        /// yields false.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        bool MoveNext();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        void Reset();
    }

    /// <summary>
    /// Name, Description and Value have setters, while Type and DisplayValue are read-only. Each
    /// getter comes before its setter, which fixes their relative slots.
    /// </summary>
    [ComImport, Guid("C00020B5-0000-4AE2-B6DF-B9C873E9B78E"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IEnvironmentVariable
    {
        [DispId(1)]
        string Name
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [param: In, MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1)]
            set;
        }

        /// <summary>
        /// No setter is declared, so through these interfaces a variable's type can only be given
        /// when it is created with IEnvironmentVariables.AddNew.
        /// </summary>
        [DispId(2)]
        EnvironmentVariableTypeEnum Type
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2)]
            get;
        }

        [DispId(3)]
        string Description
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(3)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [param: In, MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(3)]
            set;
        }

        [DispId(4)]
        string DisplayValue
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(4)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(5)]
        string Value
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(5)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [param: In, MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(5)]
            set;
        }
    }

    /// <summary>
    /// Elements can be reached by position through Item, through the indexer, or by name through
    /// Find. Each is its own native call with its own slot and DispId.
    /// </summary>
    [ComImport, Guid("C00020B6-0000-4AE2-B6DF-B9C873E9B78E"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IEnvironmentVariables
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IEnvironmentVariable AddNew([In, MarshalAs(UnmanagedType.BStr)] string Name, [In] EnvironmentVariableTypeEnum Type);

        /// <summary>
        /// Delete takes the element's interface pointer, not its name or position, so the caller
        /// first obtains it via Item, Find or the indexer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        void Delete([In, MarshalAs(UnmanagedType.Interface)] IEnvironmentVariable Value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        void DeleteAll();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IEnvironmentVariable Item([In] int Position);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IEnvironmentVariable Find([MarshalAs(UnmanagedType.BStr)] string Name);

        [DispId(6)]
        int Count
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(6)]
            get;
        }

        /// <summary>
        /// The indexer compiles to a property named Element, so C# callers write variables[i].
        /// Without this attribute, the default indexer name Item would collide with the Item method
        /// above and fail to compile.
        /// </summary>
        [IndexerName("Element")]
        [DispId(7)]
        IEnvironmentVariable this[[In] int Position]
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(7)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }

    /// <summary>
    /// GetEngine returns the IEngine declared above, and Unload is a separate call on the same
    /// loader object.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("C000206B-0000-4AE2-B6DF-B9C873E9B78E")]
    public interface IEngineLoader
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IEngine GetEngine();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        void Unload();

        [DispId(3)]
        string CustomerProjectId
        {
            // Stacking attributes on one line is the same as putting them on separate lines; the
            // getter still comes before the setter in the vtable.
            [DispId(3), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] 
            get; 
            [param: In] [param: MarshalAs(UnmanagedType.BStr)] [DispId(3), MethodImpl(MethodImplOptions.InternalCall)] 
            set; 
        }

        /// <summary>
        /// LicensePath, like CustomerProjectId and LicensePassword, is a read-write BSTR property
        /// with its own DispId. The three are declared in a fixed order that sets their slots.
        /// </summary>
        [DispId(4)]
        string LicensePath
        {
            [DispId(4), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] 
            get; 
            [param: In] [param: MarshalAs(UnmanagedType.BStr)] [DispId(4), MethodImpl(MethodImplOptions.InternalCall)] 
            set; 
        }

        [DispId(5)]
        string LicensePassword
        {
            [DispId(5), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] 
            get; 
            [param: In] [param: MarshalAs(UnmanagedType.BStr)] [DispId(5), MethodImpl(MethodImplOptions.InternalCall)] 
            set; 
        }
    }
}
