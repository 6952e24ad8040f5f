/*
 * Declares managed views of COM objects, plus the enums and delegates used with them. Each
 * interface carries [ComImport] and a Guid, so the runtime matches it to a COM interface by that
 * identifier and forwards every InternalCall member to the underlying object instead of running
 * managed code. Some interfaces hand back further interfaces: IAssemblingErrors yields
 * IAssemblingError items, which yield an IIntsCollection, and IBarcodeRecognitionParams yields
 * barcode and image-processing parameter objects. No state is kept on the managed side; every
 * value read or written lives in the COM object.
 */
namespace FCEngine
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;
    
    
    /// <summary>DIScanManagerEvents_NewImageEventHandler</summary>
    /// <param name="ScannedImage">[in]BSTR ScannedImage</param>
    /// <param name="CancelScanning">[in,out]VARIANT_BOOL* CancelScanning</param>
    [ComVisible(false)]
    public delegate void DIScanManagerEvents_NewImageEventHandler([In, MarshalAs(UnmanagedType.BStr)] string ScannedImage, [In, Out] ref bool CancelScanning);

    /// <summary>
    /// This handler takes no arguments and returns nothing, so it learns only that it was called.
    /// ComVisible(false) here and on the NewImage delegate keeps both out of COM type exposure. In
    /// the NewImage delegate, CancelScanning is a ref [In, Out] parameter, so whatever value the
    /// handler leaves in it is passed back to the caller.
    /// </summary>
    [ComVisible(false)]
    public delegate void DIScanManagerEvents_ScanStoppedEventHandler();
    
    /// <summary>
    /// In a ComImport interface, members map to vtable slots in declaration order. Adding, removing
    /// or reordering members, or swapping a getter with its setter, shifts every later slot, and
    /// calls then reach the wrong native method. This holds for every interface below.
    /// </summary>
    [ComImport]
    [Guid("C0002041-0000-4AE2-B6DF-B9C873E9B78E")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    public interface IAnchorRecognitionParams
    {
        /// <summary>
        /// FDual makes Type reachable both late-bound through DispId 1 and early-bound through its
        /// vtable slot, so both the id and the position must stay as declared.
        /// </summary>
        [DispId(1)]
        AnchorTypeEnum Type
        {
            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            // [param: In] marks the assigned value as passed only into the COM object; nothing is
            // marshaled back to the caller.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1)]
            [param: In]
            set;
        }
    }

    /// <summary>
    /// Document assembling error description
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    [Guid("C0002020-0000-4AE2-B6DF-B9C873E9B78E")]
    public interface IAssemblingError
    {
        /// <summary>
        /// The BStr return marshaling converts the COM string into a managed string on each read.
        /// </summary>
        [DispId(1)]
        string Text
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Only a getter is declared, so Type has no setter slot here and assigning it does not
        /// compile. The same holds for the other IAssemblingError members.
        /// </summary>
        [DispId(2)]
        AssemblingErrorTypeEnum Type
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2)]
            get;
        }

        /// <summary>
        /// Page Document Definition Id
        /// </summary>
        [DispId(3)]
        int MissingPageDefinitionId
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(3)]
            get;
        }

        /// <summary>
        /// Page index
        /// </summary>
        [DispId(4)]
        int PageIndex
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(4)]
            get;
        }

        /// <summary>
        /// Document indexes list
        /// </summary>
        [DispId(5)]
        IIntsCollection Documents
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(5)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }

    /// <summary>
    /// Document assembling errors collection
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    [Guid("C0002015-0000-4AE2-B6DF-B9C873E9B78E")]
    public interface IAssemblingErrors : IEnumerable
    {
        /// <summary>
        /// The new modifier hides IEnumerable.GetEnumerator. A foreach over an IAssemblingErrors
        /// variable therefore calls this COM member at DispId 1 and uses the enumerator the COM
        /// object returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new IEnumerator GetEnumerator();

        /// <summary>
        /// DispId 0 is the COM default member, so late-bound callers can index the collection
        /// without naming a member. IndexerName("Element") stores the indexer as Element instead of
        /// the default Item, which would otherwise clash with the Item method below and fail to
        /// compile.
        /// </summary>
        [IndexerName("Element")]
        [DispId(0)]
        IAssemblingError this[[In] int Index]
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.Interface)]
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
        /// Item takes the same Index argument as the indexer but is a separate COM member at DispId
        /// 3. Neither member checks the range of Index on the managed side; the COM object decides
        /// what is valid.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IAssemblingError Item([In] int Index);
    }

    [ComImport]
    [Guid("C00020E4-0000-4AE2-B6DF-B9C873E9B78E")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    public interface IBarcodeBaseRecognitionParams
    {
        /// <summary>
        /// For COM interface members, bool is marshaled by default as VARIANT_BOOL, so both flags
        /// cross the boundary in that form in each direction.
        /// </summary>
        [DispId(1)]
        bool DisableBarcodeExtraction
        {
            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1)]
            [param: In]
            set;
        }

        [DispId(2)]
        bool UsePostBarcodes
        {
            [DispId(2)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2)]
            [param: In]
            set;
        }
    }

    /// <summary>
    /// Contains barcode block description
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    [Guid("C0002025-0000-4AE2-B6DF-B9C873E9B78E")]
    public interface IBarcodeBlock
    {
        [DispId(1)]
        IText Text
        {
            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(2)]
        BarcodeTypeEnum Type
        {
            [DispId(2)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(3)]
        BarcodeOrientationEnum Orientation
        {
            [DispId(3)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
    }

    /// <summary>
    /// Contains common properties for all bar codes.
    /// </summary>
    [ComImport]
    [Guid("C0002044-0000-4AE2-B6DF-B9C873E9B78E")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    public interface IBarcodeParams
    {
        /// <summary>
        /// AllowedTypes and AllowedOrientations are plain int rather than an enum type, so any
        /// integer passes through unchecked. Which values are accepted is left to the COM object.
        /// </summary>
        [DispId(1)]
        int AllowedTypes
        {
            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1)]
            [param: In]
            set;
        }

        [DispId(2)]
        int AllowedOrientations
        {
            [DispId(2)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2)]
            [param: In]
            set;
        }

        /// <summary>
        /// CopyFrom takes DispId 50, separate from the property ids 1 and 2. From is passed in
        /// only, as a COM interface pointer, and the COM object decides what it takes from it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(50)]
        void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] IBarcodeParams From);
    }

    /// <summary>
    /// Contains bar code recognition parameters.
    /// </summary>
    [ComImport]
    [Guid("C000203D-0000-4AE2-B6DF-B9C873E9B78E")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    public interface IBarcodeRecognitionParams
    {
        /// <summary>
        /// Each getter returns and each setter accepts an interface pointer, so a caller can
        /// replace a whole parameter object, not just change its fields. The setter's
        /// MarshalAs(Interface) hands the argument over as that pointer.
        /// </summary>
        [DispId(1)]
        IImageProcessingParams ImageProcessingParams
        {
            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        [DispId(2)]
        IBarcodeParams BarcodeParams
        {
            [DispId(2)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// Value marshals as a BSTR both ways: it is converted to a managed string on get and to a
        /// BSTR on set.
        /// </summary>
        [DispId(3)]
        string Value
        {
            [DispId(3)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(3)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(4)]
        bool IsRequired
        {
            [DispId(4)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(4)]
            [param: In]
            set;
        }
    }
    
    /// <summary>
    /// Each enum in this file writes its numbers out, so reordering names leaves their values
    /// intact. C# still allows any int to be cast to these types, including numbers with no name,
    /// so code switching on them needs a default case.
    /// </summary>
    public enum DatatypeCategoryEnum
    {
        TC_NotSpecified = 0,
        TC_Number = 1,
        TC_DateTime = 2,
        TC_Currency = 3,
        TC_HumanProperName = 4,
        TC_Address = 5,
        TC_WellKnownCode = 6,
    }
    
    public enum DocumentDefinitionImportSourceEnum
    {
        DDIS_FormDesigner = 0,
        DDIS_FR_65_Proj = 1,
        DDIS_FR_65_Batch = 2,
        DDIS_FC_DocDefinition = 3,
    }
    
    /// <summary>
    /// Three states with values 0 to 2. Since the default of an enum field is 0, an unset
    /// DocumentTrainingStateEnum reads as DTS_ForTraining.
    /// </summary>
    public enum DocumentTrainingStateEnum
    {
        DTS_ForTraining = 0,
        DTS_ForTesting = 1,
        DTS_Unused = 2,
    }
    
    public enum EnvironmentVariableTypeEnum
    {
        EVT_String = 0,
        EVT_ADOConnectionString = 1,
    }
    
    public enum ErrorHighlightLevelEnum
    {
        EHL_None = 0,
        EHL_Scanty = 1,
        EHL_Standard = 2,
        EHL_Thorough = 3,
        EHL_AllText = 4,
    }
    
    public enum ExportDestinationTypeEnum
    {
        EDT_File = 0,
        EDT_Database = 1,
        EDT_Script = 2,
        EDT_Custom = 3,
    }
    
    public enum ExportDocumentConditionEnum
    {
        EDC_NoErrors = 0,
        EDC_ContainsErrors = 1,
        EDC_Irrelevant = 2,
    }
    
    public enum FieldMarkingTypeEnum
    {
        FMT_SimpleText = 0,
        FMT_UnderlinedText = 1,
        FMT_TextInFrame = 2,
        FMT_GreyBoxes = 3,
        FMT_CharBoxSeries = 4,
        FMT_SimpleComb = 5,
        FMT_CombInFrame = 6,
        FMT_PartitionedFrame = 7,
    }
    
    /// <summary>
    /// The numbers run from 0 to 13 with no gaps. A new member appended at 14 leaves every existing
    /// value unchanged.
    /// </summary>
    public enum FieldTypeEnum
    {
        FT_TextField = 0,
        FT_DateTimeField = 1,
        FT_NumberField = 2,
        FT_PictureField = 3,
        FT_Checkmark = 4,
        FT_CheckmarkGroup = 5,
        FT_Group = 6,
        FT_PageGroup = 7,
        FT_Table = 8,
        FT_Document = 9,
        FT_CurrencyField = 10,
        FT_LinkField = 11,
        FT_DocumentLinkField = 12,
        FT_MirrorField = 13,
    }

    /// <summary>
    /// Field value type.
    /// </summary>
    public enum FieldValueTypeEnum
    {
        /// <summary>
        /// FVT_None is 0, so a FieldValueTypeEnum that was never assigned reads as FVT_None rather
        /// than as a real value type.
        /// </summary>
        FVT_None = 0,
        FVT_Text = 1,
        FVT_DateTime = 2,
        FVT_Number = 3,
        FVT_Picture = 4,
        FVT_Boolean = 5,
        FVT_Choice = 6,
        FVT_Currency = 7,
    }
    
    public enum FieldValueVerificationEnum
    {
        FVV_Never = 0,
        FVV_RecognizedWithUncertainCharacters = 1,
        FVV_Always = 2,
    }
    
    public enum FileAssemblingRuleEnum
    {
        FAR_FilePerDocumentDefinition = 0,
        FAR_FilePerDocument = 1,
        FAR_FilePerBatch = 2,
    }
    
    public enum FileExportFormatEnum
    {
        FEF_Text = 0,
        FEF_CSV = 1,
        FEF_DBF = 2,
        FEF_XML = 3,
        FEF_XLS = 4,
        FEF_XLSX = 5,
        FEF_JSON = 6,
    }
    
    public enum FileOverwriteRuleEnum
    {
        FOR_Replace = 0,
        FOR_Append = 1,
        FOR_Rename = 2,
        FOR_Ask = 3,
    }
    
    public enum FilterColorModeEnum
    {
        FCM_Full = 0,
        FCM_Background = 1,
        FCM_Stamp = 2,
    }
    
    public enum FolderCreationRuleEnum
    {
        FCR_NoSubfolders = 0,
        FCR_SubfolderPerBatch = 1,
        FCR_SubfolderPerDocumentDefinition = 2,
    }

    /// <summary>
    /// Specifies a type of frequency transformation algorithm.
    /// </summary>
    public enum FrequencyTransformTypeEnum
    {
    	FTT_MultiplyByCoefficient = 0,
	    FTT_AutocontrastByCoefficient = 1,
    }
    
    /// <summary>
    /// Each value occupies its own bit, so bitwise OR keeps them separable. For example,
    /// GP_ScaleToGray | GP_ReduceToGray is 9, and testing it with &amp; 1 or &amp; 8 recovers each
    /// flag. There is no [Flags] attribute, so ToString on such a combination prints the number 9
    /// rather than the names.
    /// </summary>
    public enum GetPictureFlags
    {
        GP_ScaleToGray = 1,
        GP_ReduceToHighColor = 2,
        GP_ReduceToGray = 8,
    }
}
