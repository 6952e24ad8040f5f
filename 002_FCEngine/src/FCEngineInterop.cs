/*
 * Declares COM-imported classes whose method bodies are supplied by the runtime's COM interop
 * layer, together with the enumerations that cross that boundary. Each extern method is matched to
 * the native object by its DispId. Strings go out as BSTRs and interface pointers come back
 * wrapped as managed objects. ScanSourcesClass gives indexed and enumerable access to ScanSource
 * objects, which scan a folder.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace FCEngine
{
    /// <summary>
    /// ComImport means COM creates instances from the registered class with this Guid.
    /// ClassInterfaceType.None exposes no class interface, so callers reach members through the
    /// implemented interfaces.
    /// </summary>
    [Guid("C0003006-0000-4AE2-B6DF-B9C873E9B78E")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class ScanSourceClass : IScanSource, ScanSource
    {
        /// <summary>
        /// InternalCall with no body: the runtime forwards the call to the COM object. The returned
        /// interface pointer is wrapped for managed use.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IStringsCollection Scan([In] ScanOptionsInterfaceTypeEnum OptionsInterfaceType, [In, MarshalAs(UnmanagedType.BStr)] string Folder, [In, MarshalAs(UnmanagedType.Interface)] IScanCallback Callback);
        /// <summary>
        /// Takes the same arguments as Scan but returns no collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        public virtual extern void BeginScan([In] ScanOptionsInterfaceTypeEnum OptionsInterfaceType, [In, MarshalAs(UnmanagedType.BStr)] string Folder, [In, MarshalAs(UnmanagedType.Interface)] IScanCallback Callback);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        public virtual extern void CancelScan();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        public virtual extern void ResetSettings();
    }

    [Guid("C0003007-0000-4AE2-B6DF-B9C873E9B78E")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class ScanSourcesClass : IScanSources, ScanSources
    {
        /// <summary>
        /// The enumerator is marshalled from a COM interface, which lets foreach walk the sources.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// The managed side performs no check on Index; its range is left to the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ScanSource Item([In] int Index);
    }

    /// <summary>
    /// Values are implicit: SS_Disconnected 0, SS_Idle 1, SS_Busy 2.
    /// </summary>
    public enum ScanSourceStatusEnum
    {
        SS_Disconnected,
        SS_Idle,
        SS_Busy
    }

    /// <summary>
    /// Values are distinct bits (CSF_UndoOriginal is implicitly 2), so they can be OR-combined, for
    /// example 1|4 = 5.
    /// </summary>
    public enum SkewCorrectionFlags
    {
        CSF_UseExplicitlyProvidedSkewAngle = 1,
        CSF_UndoOriginal,
        CSF_DontKeepSkewAngle = 4
    }

    public enum SourceContentReuseModeEnum
    {
        CRM_Auto,
        CRM_DoNotReuse,
        CRM_ContentOnly
    }

    public enum TemplateSectionTypeEnum
    {
        TST_Section,
        TST_DocumentDefinitionLink
    }

    public enum TextEncodingTypeEnum
    {
        TET_UTF16LE,
        TET_UTF16BE,
        TET_UTF8,
        TET_UTF8_WoBOM
    }

    /// <summary>
    /// Each member is a separate power of two (TT_Typewriter implicitly 2), so
    /// TT_Normal|TT_Handprinted gives 0x11.
    /// </summary>
    public enum TextTypeEnum
    {
        TT_Normal = 1,
        TT_Typewriter,
        TT_Matrix = 4,
        TT_Index = 8,
        TT_Handprinted = 0x10,
        TT_OCR_A = 0x20,
        TT_OCR_B = 0x40,
        TT_MICR_E13B = 0x80,
        TT_MICR_CMC7 = 0x100,
        TT_Fax = 0x200,
        TT_Handwritten = 0x400
    }

    public enum TrainingFieldTypeEnum
    {
        TFT_Field,
        TFT_ReferenceText,
        TFT_ReferenceSeparator,
        TFT_ReferenceBarcode
    }

    public enum VerificationObjectStateEnum
    {
        VOS_Initial,
        VOS_Uncertain,
        VOS_Corrected,
        VOS_Confirmed
    }

    public enum VerificationObjectTypeEnum
    {
        VOT_Group,
        VOT_Context
    }

    /// <summary>
    /// Implicit values run from 0 for WMT_MonolingualWord to 15 for WMT_NoSuitableModel.
    /// </summary>
    public enum WordModelTypeEnum
    {
        WMT_MonolingualWord,
        WMT_RegExpWord,
        WMT_BilingualComposite,
        WMT_Acronym,
        WMT_Number,
        WMT_NumberWithQualifier,
        WMT_WordNumberComposite,
        WMT_BilingualWordNumberComposite,
        WMT_RomanNumber,
        WMT_MonolingualWordWithExtras,
        WMT_MixedFormDictionaryWord,
        WMT_PhoneNumber,
        WMT_Punctuation,
        WMT_FileName,
        WMT_UrlOrEmail,
        WMT_NoSuitableModel
    }

    /// <summary>
    /// Implicit values are 0, 1 and 2, in declaration order.
    /// </summary>
    public enum XLFileFormatEnum
    {
        XLFF_BIFF5,
        XLFF_BIFF8,
        XLFF_DoubleStream
    }
}
