/*
 * Declares the managed view of a native COM object that describes one document definition. It
 * covers identity, name and description, an enable flag, default language and text settings, and
 * child collections such as sections, pages, data sets and export profiles. Every accessor and
 * method is marked InternalCall, so the runtime's COM interop forwards each call to the native
 * object and no managed code runs. Check and Rearrange are the only methods; every other member is
 * a property.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace FCEngine
{
    /// <summary>
    /// ComImport means there is no managed implementation, and the Guid is the interface ID the
    /// runtime queries on the native object before any member can be called.
    /// </summary>
    [ComImport]
    [TypeLibType(4288)]
    [Guid("C0002004-0000-4AE2-B6DF-B9C873E9B78E")]
    public interface IDocumentDefinition
    {
        /// <summary>
        /// Keep the members in this order. A ComImport interface binds each member to a vtable slot
        /// by its position, so inserting or reordering members sends calls to the wrong native
        /// function. The DispId values matter only to late-bound IDispatch callers.
        /// </summary>
        [DispId(1)]
        int Id
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1)]
            get;
        }

        [DispId(2)]
        string GUID
        {
            // The native side returns a BSTR, which the marshaler converts into a managed string
            // and then frees.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(2)]
            get;
        }

        [DispId(3)]
        string Name
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(3)]
            get;
            // The setter copies the managed string into a temporary BSTR for the call. In marks
            // the data as flowing only into the native object.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(3)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(4)]
        string Description
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(4)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(4)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// In COM interop a bool is marshalled as VARIANT_BOOL by default, so the native side sees
        /// -1 for true and 0 for false.
        /// </summary>
        [DispId(5)]
        bool IsEnabled
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(5)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(5)]
            [param: In]
            set;
        }

        /// <summary>
        /// The returned interface pointer is wrapped in a runtime callable wrapper, and later calls
        /// on the collection also go through COM interop.
        /// </summary>
        [DispId(6)]
        ISectionDefinitions Sections
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(6)]
            get;
        }

        [DispId(7)]
        IPageDefinitions Pages
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(7)]
            get;
        }

        [DispId(8)]
        ILanguage DefaultLanguage
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(8)]
            get;
            // Assigning passes the interface pointer of the given language object to the native
            // definition.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(8)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// The enum crosses the boundary as its underlying integer value, so the native side must
        /// understand each value used here.
        /// </summary>
        [DispId(9)]
        LanguageIdEnum DefaultWritingStyle
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(9)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(9)]
            [param: In]
            set;
        }

        [DispId(10)]
        bool IsValid
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(10)]
            get;
        }

        /// <summary>
        /// Check returns its result as a VARIANT_BOOL, converted to a managed bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        bool Check();

        [DispId(12)]
        IStringsCollection Errors
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(12)]
            get;
        }

        [DispId(13)]
        IStringsCollection Warnings
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(13)]
            get;
        }

        [DispId(14)]
        IPageAnalysisParams PageAnalysisParams
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(14)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(14)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        [DispId(15)]
        ICustomLanguages CustomLanguages
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(15)]
            get;
        }

        [DispId(16)]
        TextTypeEnum DefaultTextType
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(16)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(16)]
            [param: In]
            set;
        }

        [DispId(17)]
        string LicenseInfo
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(17)]
            get;
        }

        [DispId(18)]
        IDataSets DataSets
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(18)]
            get;
        }

        /// <summary>
        /// Rearrange takes no arguments and returns nothing, so any effect can only be seen through
        /// this definition's other members.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(19)]
        void Rearrange();

        [DispId(20)]
        IExportProfiles ExportProfiles
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(20)]
            get;
        }

        [DispId(21)]
        IInvoiceSettings InvoiceSettings
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(21)]
            get;
        }

        [DispId(22)]
        IBarcodeBaseRecognitionParams BarcodeBaseRecognitionParams
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(22)]
            get;
        }
    }
}
