/*
 * Declares managed views of COM interfaces, so that .NET code can work with unmanaged objects.
 * These cover collections of registration parameters, rejected data-set records and rule errors,
 * the rule and rule-error details behind them, and scanning through a scan manager, scan sources
 * and a scan event interface. No type here has a body: each call passes through the runtime into
 * the COM object that implements the interface, strings marked BStr are converted to BSTRs, and
 * results marked Interface come back as interface pointers. The collection interfaces share one
 * shape, with an enumerator for foreach and an int-indexed Element indexer and Item method; most
 * also have a Count. Scanning starts from IScanManager or IScanSource and reports back through
 * IScanCallback and IScanManagerEvents.
 */
using System.Collections;

namespace FCEngine {
    /// <summary>
    /// IRegistrationParameters is a name-value collection that can be edited. AddNew takes a Name
    /// and a Value as BSTRs and returns the new IRegistrationParameter, DeleteAt removes an entry
    /// by int index, and Find takes a Name and returns an int. Because the type is ComImport, the
    /// member order here decides the slot each early-bound call uses in the COM object. Reordering,
    /// inserting or removing members sends calls to the wrong method with no compile error.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("C00020AD-0000-4AE2-B6DF-B9C873E9B78E")]
    [System.Runtime.InteropServices.TypeLibType((short)4288)]
    public interface IRegistrationParameters : IEnumerable {
        /// <summary>
        /// Method GetEnumerator
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        new IEnumerator GetEnumerator();
        
        /// <summary>
        /// Property Element
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("Element")]
        [System.Runtime.InteropServices.DispId(0)]
        IRegistrationParameter this[[System.Runtime.InteropServices.In()] int Index] {
            // IndexerName makes the indexer's metadata name Element, and DispId 0 makes it the
            // default member for late-bound clients. Item at DispId 3 takes the same int index as
            // a separate named method.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Property Count
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)]
        int Count {
            // Count is read-only. Together with the indexer it supports a for loop over positions,
            // while foreach uses GetEnumerator instead. This declaration does not fix which index
            // value is the first element.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(2)]
            get;
        }
        
        /// <summary>
        /// Method Item
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        IRegistrationParameter Item([System.Runtime.InteropServices.In()] int Index);
        
        /// <summary>
        /// Method Find
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(4)]
        int Find([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name);
        
        /// <summary>
        /// Method DeleteAt
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(5)]
        void DeleteAt([System.Runtime.InteropServices.In()] int Index);
        
        /// <summary>
        /// Method AddNew
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(6)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        IRegistrationParameter AddNew([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Value);
    }

    /// <summary>
    /// IRejectedDataSetRecord is one rejected record: ErrorMessage text, a RecordType tag of
    /// InvoicesDatasetType, and three getters whose return types are IDataSetTableRecords,
    /// IVendorRecord and IBusinessUnitRecord.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.GuidAttribute("C00020C8-0000-4AE2-B6DF-B9C873E9B78E")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((short)4480)]
    public interface IRejectedDataSetRecord {
        /// <summary>
        /// Property ErrorMessage
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        string ErrorMessage {
            // ErrorMessage arrives as a BSTR and is converted to a managed string. There is no
            // setter, so managed code can only read it.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Property AsDataSetTableRecord
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        IDataSetTableRecords AsDataSetTableRecord {
            // Each As getter is marshaled as an interface pointer, so the result is a runtime
            // callable wrapper over a COM object, not a managed copy of its data.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Property AsVendorRecord
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        IVendorRecord AsVendorRecord {
            // Late-bound callers find these properties by DispId, numbered 1 through 5 in the
            // order declared here. Changing a number changes which property such a caller reaches.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Property AsBusinessUnitRecord
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        IBusinessUnitRecord AsBusinessUnitRecord {
            // RecordType and the three As getters are separate reads. Nothing in this declaration
            // ties a RecordType value to one particular As getter.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Property RecordType
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        InvoicesDatasetType RecordType {
            // RecordType returns an enum, so it crosses the boundary as its underlying integer
            // value and needs no MarshalAs attribute.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
    }

    /// <summary>
    /// IRejectedDataSetRecords is a read-only collection of IRejectedDataSetRecord with an
    /// enumerator, an Element indexer, Count and Item. It has no Find, AddNew or DeleteAt, so
    /// managed code can inspect rejected records but cannot add or remove them through this
    /// interface.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.GuidAttribute("C00020C9-0000-4AE2-B6DF-B9C873E9B78E")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((short)4480)]
    public interface IRejectedDataSetRecords : IEnumerable {
        /// <summary>
        /// Method GetEnumerator
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        new IEnumerator GetEnumerator();
        
        /// <summary>
        /// Property Element
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("Element")]
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        IRejectedDataSetRecord this[[System.Runtime.InteropServices.In()] int Index] {
            // The Element getter is the default member at DispId 0. Its int index is marked In, so
            // the value only goes into the call and nothing is copied back.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Property Count
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        int Count {
            // Count has DispId 2, as Count does in the other collections in this namespace, so
            // late-bound code reads the count of each of them the same way.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Method Item
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        IRejectedDataSetRecord Item([System.Runtime.InteropServices.In()] int Index);
    }

    /// <summary>
    /// IRule exposes only a read-only Name. IRuleError.Rule returns this type, so a caller can get
    /// from an error to the name of its linked rule.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.GuidAttribute("C000201F-0000-4AE2-B6DF-B9C873E9B78E")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((short)4288)]
    public interface IRule {
        /// <summary>
        /// Property Name
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        string Name {
            // Name is a BSTR converted to a managed string on each read. A caller that needs it
            // repeatedly can keep the string instead of crossing into COM again.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
    }

    /// <summary>
    /// IRuleError is one error from rule checking. It holds display Text, a RuleErrorSeverityEnum
    /// Severity, an IsFormatError flag and the owning Rule. FieldToFocus and Context are single
    /// IField values, while Fields is an IFields collection.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.GuidAttribute("C000201E-0000-4AE2-B6DF-B9C873E9B78E")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((short)4288)]
    public interface IRuleError {
        /// <summary>
        /// Property Text
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        string Text {
            // Text arrives as a BSTR and becomes a managed string. Throughout this interface, the
            // DispId on each getter repeats the one on its property.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Property Severity
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        FCEngine.RuleErrorSeverityEnum Severity {
            // Severity returns a RuleErrorSeverityEnum, which is passed across as its integer
            // value, like RecordType above.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(2)]
            get;
        }
        
        /// <summary>
        /// Property IsFormatError
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        bool IsFormatError {
            // IsFormatError is a bool with no MarshalAs, so the runtime's default bool marshaling
            // for COM interface members applies.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(3)]
            get;
        }
        
        /// <summary>
        /// Property Rule
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        FCEngine.IRule Rule {
            // Rule returns an IRule wrapper. If the COM object returns a null interface pointer,
            // the property yields null, so a caller reading Name should check for null first.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(4)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Property FieldToFocus
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        FCEngine.IField FieldToFocus {
            // FieldToFocus and Context both return IField, so the type alone does not tell them
            // apart. Their DispIds, 5 and 7, and their vtable positions are what separate them.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(5)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Property Fields
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        FCEngine.IFields Fields {
            // Fields returns an IFields collection rather than a single field, so one error can
            // point to several fields at once.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(6)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Property Context
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        FCEngine.IField Context {
            // Context is the last member, so any new member belongs after it. Inserting one
            // earlier shifts the vtable slot of every member that follows.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(7)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
    }

    /// <summary>
    /// IRuleErrors is a read-only collection of IRuleError. It has the same DispIds as
    /// IRegistrationParameters but no Find, DeleteAt or AddNew: the enumerator at 1, the Element
    /// indexer at 0, Count at 2 and Item at 3.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.GuidAttribute("C0002014-0000-4AE2-B6DF-B9C873E9B78E")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((short)4288)]
    public interface IRuleErrors : IEnumerable {
        /// <summary>
        /// Method GetEnumerator
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        new IEnumerator GetEnumerator();
        
        /// <summary>
        /// Property Element
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("Element")]
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        FCEngine.IRuleError this[[System.Runtime.InteropServices.In()] int Index] {
            // Element and Item both return IRuleError for an int index. The indexer supports C#
            // bracket syntax and default-member access, while Item is a named method.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(0)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Property Count
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        int Count {
            // A caller can read Count to check for an empty collection without fetching an
            // enumerator.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(2)]
            get;
        }
        
        /// <summary>
        /// Method Item
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        FCEngine.IRuleError Item([System.Runtime.InteropServices.In()] int Index);
    }

    /// <summary>
    /// IScanManager is the scanning entry point. Scan takes a ScanSource string, a
    /// DestinationFolder and a ScanMultiplePages flag and returns an IStringsCollection.
    /// FindScanSources takes an options-interface type and an API type and returns ScanSources, and
    /// PumpMessages takes no arguments. The DispIds 3, 7 and 8 are not consecutive; dispatch calls
    /// use these numbers, while early-bound calls use declaration position.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.GuidAttribute("C0002061-0000-4AE2-B6DF-B9C873E9B78E")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((short)4288)]
    public interface IScanManager {
        /// <summary>
        /// Method Scan
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        FCEngine.IStringsCollection Scan([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ScanSource, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string DestinationFolder, [System.Runtime.InteropServices.In()] bool ScanMultiplePages);
        
        /// <summary>
        /// Method FindScanSources
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        FCEngine.ScanSources FindScanSources([System.Runtime.InteropServices.In()] FCEngine.ScanOptionsInterfaceTypeEnum OptionsInterfaceType, [System.Runtime.InteropServices.In()] FCEngine.ScanSourceApiTypeEnum ApiType);
        
        /// <summary>
        /// Method PumpMessages
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        void PumpMessages();
    }

    /// <summary>
    /// IScanManagerEvents is implemented by whoever receives NewImage and ScanStopped calls.
    /// InterfaceIsIUnknown makes it a vtable-only interface with no IDispatch, so calls reach an
    /// implementation strictly by slot: NewImage first, ScanStopped second, and that order must
    /// stay. In NewImage, CancelScanning is a ref marked In and Out, so the value the handler
    /// leaves in it is copied back to the caller when the method returns.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.GuidAttribute("C0002063-0000-4AE2-B6DF-B9C873E9B78E")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((short)256)]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IScanManagerEvents {
        
        /// <summary>
        /// Method NewImage
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void NewImage([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ScannedImage, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref bool CancelScanning);
        
        /// <summary>
        /// Method ScanStopped
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ScanStopped();
    }

    /// <summary>
    /// The delegate takes no arguments and returns void, matching ScanStopped, so a method of that
    /// shape can handle it. ComVisible(false) keeps this delegate type out of what COM clients see.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IScanManagerEvents_ScanStoppedEventHandler();

    /// <summary>
    /// IScanSource represents one scan source. Scan and BeginScan take the same three arguments: a
    /// ScanOptionsInterfaceTypeEnum, a Folder as a BSTR, and an IScanCallback passed as an
    /// interface pointer. Scan returns an IStringsCollection, while BeginScan returns nothing, so
    /// in its signature the callback is the only path for results. CancelScan and ResetSettings
    /// take no arguments.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.GuidAttribute("C000208A-0000-4AE2-B6DF-B9C873E9B78E")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((short)4288)]
    public interface IScanSource {
        /// <summary>
        /// Method Scan
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        FCEngine.IStringsCollection Scan([System.Runtime.InteropServices.In()] FCEngine.ScanOptionsInterfaceTypeEnum OptionsInterfaceType, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Folder, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] FCEngine.IScanCallback Callback);
        
        /// <summary>
        /// Method BeginScan
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        void BeginScan([System.Runtime.InteropServices.In()] FCEngine.ScanOptionsInterfaceTypeEnum OptionsInterfaceType, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Folder, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] FCEngine.IScanCallback Callback);
        
        /// <summary>
        /// Method CancelScan
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        void CancelScan();
        
        /// <summary>
        /// Method ResetSettings
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        void ResetSettings();
    }

    /// <summary>
    /// IScanSources has only an enumerator and Item, with no Count or indexer, so code that must
    /// visit every source uses foreach. Item returns the ScanSource class type instead of
    /// IScanSource.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.GuidAttribute("C000208B-0000-4AE2-B6DF-B9C873E9B78E")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((short)4288)]
    public interface IScanSources : IEnumerable {
        /// <summary>
        /// Method GetEnumerator
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        new IEnumerator GetEnumerator();
        
        /// <summary>
        /// Method Item
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        FCEngine.ScanSource Item([System.Runtime.InteropServices.In()] int Index);
    }
}
