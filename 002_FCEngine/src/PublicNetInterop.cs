/*
 * Declares COM interfaces through which managed code calls into a native engine, covering invoice
 * languages and their keyword lists, language descriptions, JSON and JPEG export settings,
 * licenses and links to sections. Each interface is marked ComImport with a fixed Guid, so casting
 * a wrapped COM object to it routes every call to the native object, and no managed state is kept
 * between accesses. Members carry DispId values so they can also be reached by dispatch IDs, and
 * strings cross the boundary as BSTRs. Callers move from a collection to an item, and from an item
 * to its nested lists or definitions.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace FCEngine
{
    /// <summary>
    /// The declaration order of members in a ComImport interface sets the native call slots, so
    /// members here must not be reordered or inserted in between. This one exposes a read-only
    /// name, the keyword lists and an enabled flag.
    /// </summary>
    [ComImport()]
    [Guid("C000209B-0000-4AE2-B6DF-B9C873E9B78E")]
    [TypeLibType((short)4288)]
    public interface IInvoiceLanguage
    {
        [DispId(1)]
        string Name
        {
            // InternalCall with no body means the runtime forwards the call to the native object;
            // the returned BSTR becomes a managed string and the marshaller frees the native copy.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1)]
            get;
        }

        [DispId(2)]
        IKeywordLists KeywordLists
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(2)]
            get;
        }

        [DispId(3)]
        bool IsEnabled
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(3)]
            get;
        }

        /// <summary>
        /// IsEnabled has no setter, so Enable and Disable are the only members on this interface
        /// that change the state it reports.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        void Enable();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        void Disable();
    }

    /// <summary>
    /// The new GetEnumerator hides the inherited IEnumerable one, so foreach over this interface
    /// uses the enumerator the native collection returns. The indexer carries DispId 0, which makes
    /// it the default member for dispatch callers, and Item takes the same Index argument as a
    /// method call.
    /// </summary>
    [ComImport()]
    [TypeLibType((short)4288)]
    [Guid("C000209A-0000-4AE2-B6DF-B9C873E9B78E")]
    public interface IInvoiceLanguages : IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new IEnumerator GetEnumerator();

        [IndexerName("Element")]
        [DispId(0)]
        IInvoiceLanguage this[[In] int Index]
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(0)]
            get;
        }

        [DispId(2)]
        int Count
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2)]
            get;
        }

        /// <summary>
        /// DeleteAll and DeleteAt change the native collection, so a Count read earlier, or a loop
        /// bounded by it, should read Count again after a delete.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        void DeleteAll();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        void DeleteAt([In] int Index);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IInvoiceLanguage Item([In] int Index);
    }

    /// <summary>
    /// Four read-write settings for JSON export. Each getter and setter pair shares one DispId,
    /// because dispatch callers tell a property get from a put by the invoke kind, not by the ID.
    /// </summary>
    [ComImport()]
    [Guid("C00020E6-0000-4AE2-B6DF-B9C873E9B78E")]
    [TypeLibType((short)4288)]
    public interface IJSONExportParams
    {
        /// <summary>
        /// The enum crosses the boundary as its underlying integer, so its member values must match
        /// the ones the native side expects.
        /// </summary>
        [DispId(1)]
        TextEncodingTypeEnum EncodingType
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1)]
            [param: In]
            set;
        }

        [DispId(2)]
        bool MarkSuspiciousSymbols
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2)]
            [param: In]
            set;
        }

        [DispId(3)]
        bool ExportErrors
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(3)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(3)]
            [param: In]
            set;
        }

        [DispId(4)]
        bool ExportFieldPosition
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(4)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(4)]
            [param: In]
            set;
        }
    }

    /// <summary>
    /// Settings for JPEG output. They can be copied from another instance, written to or read from
    /// a file path, and saved to or loaded from memory. Quality is the only value exposed directly.
    /// </summary>
    [ComImport()]
    [Guid("C0002080-0000-4AE2-B6DF-B9C873E9B78E")]
    [TypeLibType((short)4288)]
    public interface IJpegExtendedParams
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void CopyFrom([In] [MarshalAs(UnmanagedType.Interface)] IJpegExtendedParams From);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        void SaveToFile([In] [MarshalAs(UnmanagedType.BStr)] string Path);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        void LoadFromFile([In] [MarshalAs(UnmanagedType.BStr)] string Path);

        /// <summary>
        /// The saved settings come back as an IHandle object, not as a managed buffer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IHandle SaveToMemory();

        /// <summary>
        /// The memory handle is passed as a 64-bit integer, so the same signature can carry a
        /// handle value in both 32- and 64-bit processes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        void LoadFromMemory([In] long HGlobal);

        [DispId(6)]
        int Quality
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(6)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(6)]
            [param: In]
            set;
        }
    }

    /// <summary>
    /// The name is read-only, while Keywords can be read and replaced, as one BSTR, through the
    /// setter.
    /// </summary>
    [ComImport()]
    [Guid("C000209D-0000-4AE2-B6DF-B9C873E9B78E")]
    [TypeLibType((short)4288)]
    public interface IKeywordList
    {
        [DispId(1)]
        string Name
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1)]
            get;
        }

        [DispId(2)]
        string Keywords
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(2)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
    }

    /// <summary>
    /// Unlike the invoice language collection, this one has no delete members. Callers can only
    /// enumerate, count and read entries by index.
    /// </summary>
    [ComImport()]
    [Guid("C000209C-0000-4AE2-B6DF-B9C873E9B78E")]
    [TypeLibType((short)4288)]
    public interface IKeywordLists : IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new IEnumerator GetEnumerator();

        /// <summary>
        /// DispId 0 makes this the default member, so dispatch callers can index the collection
        /// without naming Element.
        /// </summary>
        [IndexerName("Element")]
        [DispId(0)]
        IKeywordList this[[In] int Index]
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(0)]
            get;
        }

        [DispId(2)]
        int Count
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IKeywordList Item([In] int Index);
    }

    /// <summary>
    /// Describes one language with names, letter set, categories and type. Only ExternalName can be
    /// set; the other properties are read-only.
    /// </summary>
    [ComImport()]
    [TypeLibType((short)4288)]
    [Guid("C0002034-0000-4AE2-B6DF-B9C873E9B78E")]
    public interface ILanguage
    {
        [DispId(1)]
        string InternalName
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1)]
            get;
        }

        [DispId(2)]
        string ExternalName
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(2)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(3)]
        string LetterSet
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(3)]
            get;
        }

        [DispId(4)]
        LanguageCategoryEnum LanguageCategory
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(4)]
            get;
        }

        [DispId(5)]
        FCEngine.DatatypeCategoryEnum DatatypeCategory
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(5)]
            get;
        }

        [DispId(6)]
        LanguageTypeEnum Type
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(6)]
            get;
        }

        /// <summary>
        /// AsSimpleLanguage and AsGroupLanguage each return a more specific interface. Type can be
        /// read first to choose which of the two to call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISimpleLanguage AsSimpleLanguage();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IGroupLanguage AsGroupLanguage();

        /// <summary>
        /// CopyFrom takes another ILanguage and fills this object from it through the native side,
        /// so no values are copied in managed code.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        void CopyFrom([In] [MarshalAs(UnmanagedType.Interface)] ILanguage From);
    }

    /// <summary>
    /// Read-only view of one license: counting unit, limitation period, unit counts, serial number,
    /// allowed cores and available modules. Each property is fetched from the native object when it
    /// is read.
    /// </summary>
    [ComImport()]
    [TypeLibType((short)4288)]
    [Guid("C000206F-0000-4AE2-B6DF-B9C873E9B78E")]
    public interface ILicense
    {
        [DispId(5)]
        LicenseCounterMeasuringUnitEnum CounterMeasureUnit
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(5)]
            get;
        }

        [DispId(6)]
        LicenseLimitationPeriodEnum LimitationPeriod
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(6)]
            get;
        }

        [DispId(7)]
        int UnitsPerPeriod
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(7)]
            get;
        }

        [DispId(8)]
        int RemainingUnits
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(8)]
            get;
        }

        /// <summary>
        /// The date is returned as three separate out integers plus a bool result, not as a
        /// DateTime. Read the bool before relying on the year, month and day values.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        bool ExpirationDate([Out] out int Year, [Out] out int Month, [Out] out int Day);

        [DispId(10)]
        string SerialNumber
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(10)]
            get;
        }

        [DispId(12)]
        int AllowedCoresCount
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(12)]
            get;
        }

        [DispId(13)]
        int AvailableFlexiCaptureEngineModules
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(13)]
            get;
        }
    }

    /// <summary>
    /// Read-only collection of licenses with the same enumerator, indexer and Item pattern as the
    /// other collections here.
    /// </summary>
    [ComImport()]
    [Guid("C0002070-0000-4AE2-B6DF-B9C873E9B78E")]
    [TypeLibType((short)4288)]
    public interface ILicenseCollection : IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new IEnumerator GetEnumerator();

        [IndexerName("Element")]
        [DispId(0)]
        ILicense this[[In] int Index]
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(0)]
            get;
        }

        [DispId(2)]
        int Count
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ILicense Item([In] int Index);
    }

    /// <summary>
    /// Links a section definition to a page role and a variant name. All three properties are
    /// read-only through this interface.
    /// </summary>
    [ComImport()]
    [TypeLibType((short)4288)]
    [Guid("C00020C2-0000-4AE2-B6DF-B9C873E9B78E")]
    public interface ILinkToSection
    {
        [DispId(1)]
        ISectionDefinition Section
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1)]
            get;
        }

        [DispId(2)]
        PageRoleEnum PageRole
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2)]
            get;
        }

        [DispId(3)]
        string VariantName
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(3)]
            get;
        }
    }
}
