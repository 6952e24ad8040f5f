/*
 * Declares the option sets, type tags and modes used across the FCEngine namespace as
 * integer-backed enumerations. Some are bit sets whose members are distinct powers of two that can
 * be OR-ed into one value. The rest are sequences numbered from zero or continuing from explicit
 * values.
 */
namespace FCEngine
{
	/// <summary>
	/// Each member is a distinct power of two, so several fit in one value and each is tested with
	/// a bitwise AND; Verification | Chinese is 32 | 64 = 96. There is no Flags attribute, so
	/// ToString on such a combination prints the number and not member names.
	/// </summary>
	public enum AFCEM
	{
	    AFCEM_FlexiCaptureEngineAPI = 1,
	    AFCEM_FlexibleLayouts = 2,
	    AFCEM_SearchablePDF = 8,
	    AFCEM_ISIS = 16,
	    AFCEM_Verification = 32,
	    AFCEM_Chinese = 64,
	    AFCEM_Japanese = 128,
	    AFCEM_Korean = 256,
	    AFCEM_Thai = 512,
	    AFCEM_Vietnamese = 1024,
	    AFCEM_CyrillicICR = 2048,
	    AFCEM_AllowUnprotectedCustomModules = 4096,
	    AFCEM_Arabic = 8192,
	    AFCEM_Classification = 16384,
	}

	/// <summary>
	/// Members without values are numbered from 0 in written order (AT_BlackSquare 0 through
	/// AT_TimingMark 10), so inserting or reordering members changes the numbers of those after it.
	/// </summary>
	public enum AnchorTypeEnum
	{
	    AT_BlackSquare,
	    AT_Cross,
	    AT_LeftTopCorner,
	    AT_LeftBottomCorner,
	    AT_RightTopCorner,
	    AT_RightBottomCorner,
	    AT_LeftTopTriangle,
	    AT_LeftBottomTriangle,
	    AT_RightTopTriangle,
	    AT_RightBottomTriangle,
	    AT_TimingMark
	}

	public enum AssemblingErrorTypeEnum
	{
	    AET_Unknown,
	    AET_ObligatoryItemOmitted,
	    AET_RubbishItem,
	    AET_AssemblingRuleError,
	    AET_KeyValuesMismatch,
	    AET_ErrorInChildDocument,
	    AET_ProhibitedTopLevelDocument,
	}

	public enum BarcodeOrientationEnum
	{
	    BO_Unknown = 0,
	    BO_Left_To_Right = 1,
	    BO_Down_To_Top = 2,
	    BO_Right_To_Left = 4,
	    BO_Top_To_Down = 8,
	    /// <summary>
	    /// Combines the four single directions as 1 | 2 | 4 | 8 = 15, so a value holding every
	    /// direction compares equal to BO_Autodetect.
	    /// </summary>
	    BO_Autodetect = BO_Left_To_Right | BO_Down_To_Top | BO_Right_To_Left | BO_Top_To_Down
	}

	/// <summary>
	/// Apart from BT_UnknownType, each single type occupies one bit, so a set of types is one OR-ed
	/// value.
	/// </summary>
	public enum BarcodeTypeEnum
	{
	    BT_UnknownType = 0,
	    BT_Code39 = 1,
	    BT_Check_Code39 = 2,
	    BT_Interleaved25 = 4,
	    BT_Check_Interleaved25 = 8,
	    BT_EAN13 = 0x10,
	    BT_Code128 = 0x20,
	    BT_EAN8 = 0x40,
	    BT_PDF417 = 0x80,
	    BT_Codabar = 0x100,
	    BT_Check_Codabar = 0x200,
	    BT_UPCA = 0x400,
	    BT_UPCE = 0x800,
	    BT_Industrial25 = 0x1000,
	    BT_IATA25 = 0x2000,
	    BT_Matrix25 = 0x4000,
	    BT_Code93 = 0x8000, /* 0x00008000 */
	    BT_PostNet = 0x10000,
	    BT_UCC128 = 0x20000,
	    BT_Patch = 0x40000,
	    BT_Code39_without_Asterisk = 0x80000,
	    BT_Aztec = 0x200000,
	    BT_DataMatrix = 0x400000,
	    BT_QRCode = 0x800000,
	    BT_AustraliaPost = 0x1000000,
	    BT_Code32 = 0x2000000,
	    BT_IntelligentMail = 0x4000000,
	    BT_MaxiCode = 0x8000000,
	    BT_JapanPost = 0x10000000,
	    /// <summary>
	    /// Written as fixed masks rather than OR-ed from the members above, so adding or changing a
	    /// type here does not change them.
	    /// </summary>
	    BT_Autodetect = 0x1FE7F9F5,
	    BT_AutodetectNoPost = 0xAE6F9F5
	}

	public enum BatchItemTypeEnum
	{
	    BIT_Page,
	    BIT_Document
	}

	public enum BinarizationModeEnum
	{
	    BM_Default,
	    BM_Fast,
	    BM_ByThreshold,
	    BM_Version9
	}

	public enum BlackSeparatorDirectionEnum
	{
	    BSD_Vertical,
	    BSD_Horizontal
	}

	public enum BlackSeparatorTypeEnum
	{
	    BST_Solid,
	    BST_Dotted,
	    BST_White
	}

	/// <summary>
	/// Numbered from 0 in order, with BT_Unknown at 13. These BT_ names do not clash with
	/// BarcodeTypeEnum's because each enum has its own scope, so references are qualified, as in
	/// BlockTypeEnum.BT_Text.
	/// </summary>
	public enum BlockTypeEnum
	{
	    BT_Separator,
	    BT_Anchor,
	    BT_StaticText,
	    BT_Text,
	    BT_Barcode,
	    BT_Checkmark,
	    BT_CheckmarkGroup,
	    BT_Table,
	    BT_Picture,
	    BT_Section,
	    BT_Page,
	    BT_StaticBarcode,
	    BT_Exclusion,
	    BT_Unknown
	}

	public enum CaseRecognitionModeEnum
	{
	    CRM_AutoCase,
	    CRM_SmallCase,
	    CRM_CapitalCase
	}

	/// <summary>
	/// Bits that combine in one value, for example CFL_Suspicious | CFL_NeedsVerification = 8 |
	/// 0x10 = 0x18.
	/// </summary>
	public enum CharParamsFlags
	{
	    CFL_EditedByUser = 2,
	    CFL_EditedByRules = 4,
	    CFL_Suspicious = 8,
	    CFL_NeedsVerification = 0x10,
	    CFL_NeedsGroupVerification = 0x20,
	    CFL_Rectangle = 0x40,
	    CFL_LanguageId = 0x80,
	    CFL_LanguageName = 0x100,
	    CFL_PageID = 0x400,
	}

	public enum CheckmarkTypeEnum
	{
	    CMT_Square,
	    CMT_Empty,
	    CMT_Custom
	}

	public enum ClassificationProfileEnum
	{
	    CP_ImageAndTextThorough,
	    CP_ImageAndTextFast,
	    CP_ImageOnly,
	    CP_TextOnly	    
	}

	public enum ClassificationTrainingModeEnum
	{
	    CTM_Balanced,
	    CTM_HighPrecision,
	    CTM_HighRecall
	}

	/// <summary>
	/// Mixes explicit and implicit values, and each implicit member is one more than the member
	/// before it: CP_Latin5_ISO is 41, so CP_Cyrillic_MSDOS is 42 and CP_Bashkir 43, and CP_Thai at
	/// 59 makes CP_Thai_Macintosh 60. Inserting a member shifts every following implicit value up
	/// to the next explicit one.
	/// </summary>
	public enum CodePageEnum
	{
	    CP_Null,
	    CP_Latin,
	    CP_Cyrillic,
	    CP_EasternEuropean,
	    CP_Baltic,
	    CP_Turkish,
	    CP_US_MSDOS = 6,
	    CP_LatinI_MSDOS,
	    CP_Russian_MSDOS,
	    CP_Baltic_MSDOS,
	    CP_Turkish_IBM,
	    CP_Slavic_MSDOS,
	    CP_Greek = 12,
	    CP_Greek_737,
	    CP_Greek_869,
	    CP_Latin_ISO = 16,
	    CP_EasternEuropean_ISO,
	    CP_Turkish_ISO,
	    CP_Baltic_ISO,
	    CP_Cyrillic_ISO,
	    CP_Greek_ISO,
	    CP_KOI8,
	    CP_Tatar,
	    CP_Tatar_MSDOS,
	    CP_Roman_Macintosh = 25,
	    CP_Greek_Macintosh,
	    CP_Cyrillic_Macintosh,
	    CP_Ukrainian_Macintosh,
	    CP_Latin2_Macintosh,
	    CP_Icelandic_Macintosh,
	    CP_Turkish_Macintosh,
	    CP_Croatian_Macintosh,
	    CP_Armenian,
	    CP_Armenian_MSDOS,
	    CP_Armenian_Macintosh = 35,
	    CP_Hebrew,
	    CP_Hebrew_MSDOS,
	    CP_Hebrew_Macintosh,
	    CP_Hebrew_ISO = 39,
	    CP_Latin5_ISO = 41,
	    CP_Cyrillic_MSDOS,
	    CP_Bashkir,
	    CP_Chinese_Simpl_GB,
	    CP_Chinese_Simpl_Mac,
	    CP_Chinese_Trad_Big,
	    CP_Chinese_Trad_Mac,
	    CP_Japan_Mac,
	    CP_Japan_SJIS,
	    CP_Korean,
	    CP_Korean_Johab,
	    CP_Korean_Mac,
	    CP_Mathematical,
	    CP_Digits,
	    CP_Thai = 59,
	    CP_Thai_Macintosh
	}

	public enum CodePageTypeEnum
	{
	    CPT_OEM,
	    CPT_ANSI,
	    CPT_Unicode
	}

	public enum ColorToFilterEnum
	{
	    CTF_Red,
	    CTF_Green,
	    CTF_Blue,
	    CTF_Yellow
	}

	public enum DBFVersionEnum
	{
	    DBFV_Version3,
	    DBFV_Version4,
	    DBFV_Version5
	}
}
