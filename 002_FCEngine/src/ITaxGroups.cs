using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace FCEngine
{
	#region Interfaces

	#region ITaxGroups

	// Interface:				ITaxGroups
	// GUID:					c0002098-0000-4ae2-b6df-b9c873e9b78e
	// Description:
	// <summary>
	/// Contains the collection of TaxGroups objects in a definition.
	/// </summary>
	/// <remarks>ITaxGroups interface is a part of the Engine object model which is
	/// a part of the FCEngine type library.
	/// </remarks>
	//
	[ComImport, Guid("c0002098-0000-4ae2-b6df-b9c873e9b78e"), 
		TypeLibType(4288)]
	public interface ITaxGroups : IEnumerable
	{
		#region ITaxGroups methods and properties

		#region Return type: System.Collections.IEnumerator

		// Method:				GetEnumerator
		// DISPID:					1
		// Parameter: RetVal		Type:	System.Collections.IEnumerator
		// <summary>
		/// Gets an enumerator that enables client applications to iterate objects 
		/// in the collection.
		/// </summary>
		//
		[DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		new IEnumerator GetEnumerator();
		#endregion

		#region Return type: ITaxGroup

		// Property:				Element
		// DISPID:					0
		// Property Type:			ITaxGroup
		// Parameter: Index		Type:	System.Int32
		// <summary>
		/// Gets a TaxGroup object by its index.
		/// </summary>
		//
		[DispId(0), IndexerName("Element")]
		ITaxGroup this[[In] int Index] { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		#endregion

		#region Return type: System.Int32

		// Property:				Count
		// DISPID:					2
		// Property Type:			int
		// Parameter: RetVal		Type:	System.Int32
		// <summary>
		/// Gets a number of objects in the collection.
		/// </summary>
		//
		[DispId(2)]
		int Count { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] get; }
		#endregion

		#region Return type: System.Void

		// Method:				DeleteAll
		// DISPID:				3
		// <summary>
		/// Deletes all TaxGroup objects in the collection.
		/// </summary>
		//
		[DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
		void DeleteAll();
		#endregion

		#region Return type: ITaxGroup

		// Method:				AddNew
		// DISPID:				4
		// Parameter: RetVal		Type:	ITaxGroup
		// <summary>
		/// Adds a new TaxGroup object to the collection.
		/// </summary>
		/// <returns>
		/// Returns a TaxGroup object.
		/// </returns>
		//
		[DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ITaxGroup AddNew();
		#endregion

		#region Return type: System.Void

		// Method:				DeleteAt
		// DISPID:				5
		// Parameter: Index		Type:	System.Int32
		// <summary>
		/// Deletes a TaxGroup object by its index.
		/// </summary>
		//
		[DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
		void DeleteAt([In] int Index);
		#endregion

		#region Return type: ITaxGroup

		// Method:				Item
		// DISPID:				6
		// Parameter: RetVal		Type:	ITaxGroup
		// Parameter: Index		Type:	System.Int32
		// <summary>
		/// Gets a TaxGroup object by its index.
		/// </summary>
		/// <returns>
		/// Returns a TaxGroup object.
		/// </returns>
		//
		[DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ITaxGroup Item([In] int Index);
		#endregion

		#endregion
	}

	#endregion

	#region ITaxes

	// Interface:				ITaxes
	// GUID:					c0002096-0000-4ae2-b6df-b9c873e9b78e
	// Description:
	// <summary>
	/// Contains the collection of Tax objects in a definition.
	/// </summary>
	/// <remarks>ITaxes interface is a part of the Engine object model which is
	/// a part of the FCEngine type library.
	/// </remarks>
	//
	[ComImport, Guid("c0002096-0000-4ae2-b6df-b9c873e9b78e"), 
		TypeLibType(4288)]
	public interface ITaxes : IEnumerable
	{
		#region ITaxes methods and properties

		#region Return type: System.Collections.IEnumerator

		// Method:				GetEnumerator
		// DISPID:					1
		// Parameter: RetVal		Type:	System.Collections.IEnumerator
		// <summary>
		/// Gets an enumerator that enables client applications to iterate objects 
		/// in the collection.
		/// </summary>
		//
		[DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		new IEnumerator GetEnumerator();
		#endregion

		#region Return type: ITax

		// Property:				Element
		// DISPID:					0
		// Property Type:			ITax
		// Parameter: Index		Type:	System.Int32
		// <summary>
		/// Gets a Tax object by its index.
		/// </summary>
		//
		[DispId(0), IndexerName("Element")]
		ITax this[[In] int Index] { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		#endregion

		#region Return type: System.Int32

		// Property:				Count
		// DISPID:					2
		// Property Type:			int
		// Parameter: RetVal		Type:	System.Int32
		// <summary>
		/// Gets a number of objects in the collection.
		/// </summary>
		//
		[DispId(2)]
		int Count { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] get; }
		#endregion

		#region Return type: System.Void

		// Method:				DeleteAll
		// DISPID:				3
		// <summary>
		/// Deletes all Tax objects in the collection.
		/// </summary>
		//
		[DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
		void DeleteAll();
		#endregion

		#region Return type: ITax

		// Method:				AddNew
		// DISPID:				4
		// Parameter: RetVal		Type:	ITax
		// <summary>
		/// Adds a new Tax object to the collection.
		/// </summary>
		/// <returns>
		/// Returns a Tax object.
		/// </returns>
		//
		[DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ITax AddNew();
		#endregion

		#region Return type: System.Void

		// Method:				DeleteAt
		// DISPID:				5
		// Parameter: Index		Type:	System.Int32
		// <summary>
		/// Deletes a Tax object by its index.
		/// </summary>
		//
		[DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
		void DeleteAt([In] int Index);
		#endregion

		#region Return type: ITax

		// Method:				Item
		// DISPID:				6
		// Parameter: RetVal		Type:	ITax
		// Parameter: Index		Type:	System.Int32
		// <summary>
		/// Gets a Tax object by its index.
		/// </summary>
		/// <returns>
		/// Returns a Tax object.
		/// </returns>
		//
		[DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ITax Item([In] int Index);
		#endregion

		#endregion
	}

	#endregion

	#region IText

	// Interface:				IText
	// GUID:					c000201a-0000-4ae2-b6df-b9c873e9b78e
	// Description:
	// <summary>
	/// This is a base interface for string and text recognition parameters descriptions.
	/// </summary>
	/// <remarks>IText interface is a part of the Engine object model which is
	/// a part of the FCEngine type library.
	/// </remarks>
	//
	[ComImport, Guid("c000201a-0000-4ae2-b6df-b9c873e9b78e"), 
		TypeLibType(4288)]
	public interface IText
	{
		#region IText methods and properties
		#region Return type: System.String

		// Property:				Text
		// DISPID:					1
		// Property Type:			string
		// Parameter: RetVal		Type:	System.String
		// <summary>
		/// Gets the string value.
		/// </summary>
		//
		[DispId(1)]
		string Text { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [return: MarshalAs(UnmanagedType.BStr)] get; }
		#endregion

		#region Return type: System.String

		// Property:				PlainText
		// DISPID:					2
		// Property Type:			string
		// Parameter: RetVal		Type:	System.String
		// <summary>
		/// Returns the string value without ampersands.
		/// </summary>
		//
		[DispId(2)]
		string PlainText { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [return: MarshalAs(UnmanagedType.BStr)] get; }
		#endregion

		#region Return type: System.Int32

		// Property:				Length
		// DISPID:					3
		// Property Type:			int
		// Parameter: RetVal		Type:	System.Int32
		// <summary>
		/// Returns the count of characters in the string value excluding ampersands.
		/// </summary>
		//
		[DispId(3)]
		int Length { [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] get; }
		#endregion

		#region Return type: System.Void

		// Method:				Insert
		// DISPID:				4
		// Parameter: Text		Type:	IText
		// Parameter: Pos		Type:	System.Int32
		// <summary>
		/// This method inserts a text to the source one.
		/// </summary>
		/// <param name="Text">
		/// IText object. Text to insert.
		/// </param>
		/// <param name="Pos">
		/// Integer. Position to insert the text.
		/// </param>
		//
		[DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
		void Insert([In, MarshalAs(UnmanagedType.Interface)] IText Text, [In] int Pos);
		#endregion

		#region Return type: System.Void

		// Method:				Delete
		// DISPID:				5
		// Parameter: From		Type:	System.Int32
		// Parameter: To		Type:	System.Int32
		// <summary>
		/// This method removes a part of the source text.
		/// </summary>
		/// <param name="From">
		/// Integer. Starting position to remove from.
		/// </param>
		/// <param name="To">
		/// Integer. Ending position to remove to.
		/// </param>
		//
		[DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
		void Delete([In] int From, [In] int To);
		#endregion

		#region Return type: System.Void

		// Method:				GetCharParams
		// DISPID:				6
		// Parameter: Pos		Type:	System.Int32
		// Parameter: Params	Type:	ICharParams
		// <summary>
		/// This method returns the character recognition parameters for a given position.
		/// </summary>
		/// <param name="Pos">
		/// Integer. Position.
		/// </param>
		/// <param name="Params">
		/// ICharParams object
		/// </param>
		//
		[DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
		void GetCharParams([In] int Pos, [In, MarshalAs(UnmanagedType.Interface)] ICharParams Params);
		#endregion

		#region Return type: System.Void

		// Method:				SetCharParams
		// DISPID:				7
		// Parameter: Pos		Type:	System.Int32
		// Parameter: Count		Type:	System.Int32
		// Parameter: Params	Type:	ICharParams
		// Parameter: Mask		Type:	System.Int32
		// <summary>
		/// This method sets the character recognition parameters for a given position 
		/// and subsequent characters.
		/// </summary>
		/// <param name="Pos">
		/// Integer. Starting position.
		/// </param>
		/// <param name="Count">
		/// Integer. Count of affected characters.
		/// </param>
		/// <param name="Params">
		/// ICharParams object. Parameters to set to the characters.
		/// </param>
		/// <param name="Mask">
		/// Integer. Value sets the mask, which defines the parameters to set.
		/// </param>
		//
		[DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
		void SetCharParams([In] int Pos, [In] int Count, [In, MarshalAs(UnmanagedType.Interface)] ICharParams Params, int Mask);
		#endregion

		#region Return type: ICharParams

		// Property:				DefaultCharParams
		// DISPID:					8
		// Property Type:			ICharParams
		// Parameter: RetVal		Type:	ICharParams
		// <summary>
		/// Returns the default character recognition parameters.
		/// </summary>
		//
		[DispId(8)]
		ICharParams DefaultCharParams { [MethodImpl(MethodImplOptions.InternalCall), DispId(8)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		#endregion

		#region Return type: System.Int32

		// Method:				NextGroup
		// DISPID:				9
		// Parameter: RetVal		Type:	System.Int32
		// Parameter: Pos		Type:	System.Int32
		// Parameter: Mask		Type:	System.Int32
		// <summary>
		/// This method returns the starting position of the next group certain characters with
		/// the predefined parameters.
		/// </summary>
		/// <param name="Pos">
		/// Integer. Starting position.
		/// </param>
		/// <param name="Mask">
		/// Integer. Mask of parameters that makes a group.
		/// </param>
		/// <returns>
		/// The starting position of the block or -1 if there are no characters 
		/// to the end of the string.
		/// </returns>
		//
		[DispId(9), MethodImpl(MethodImplOptions.InternalCall)]
		int NextGroup([In] int Pos, [In] int Mask);
		#endregion

		#region Return type: System.Int32

		// Property:				RecognizedWordsCount
		// DISPID:					10
		// Property Type:			int
		// Parameter: RetVal		Type:	System.Int32
		// <summary>
		/// This method returns the number of result variants obtained via the recognition.
		/// </summary>
		//
		[DispId(10)]
		int RecognizedWordsCount { [MethodImpl(MethodImplOptions.InternalCall), DispId(10)] get; }
		#endregion

		#region Return type: System.Void

		// Method:				GetRecognizedWord
		// DISPID:				11
		// Parameter: WordIndex		Type:	System.Int32
		// Parameter: VariantIndex		Type:	System.Int32
		// Parameter: Result		Type:	IRecognizedWordInfo
		// <summary>
		/// This method returns the result variant with the definite number.
		/// </summary>
		/// <param name="WordIndex">
		/// Integer. Index of the word to return.
		/// </param>
		/// <param name="VariantIndex">
		/// Integer. Index of the result variant.
		/// </param>
		/// <param name="Result">
		/// IRecognizedWordInfo object.
		/// </param>
		//
		[DispId(11), MethodImpl(MethodImplOptions.InternalCall)]
		void GetRecognizedWord([In] int WordIndex, [In] int VariantIndex, [In, MarshalAs(UnmanagedType.Interface)] IRecognizedWordInfo Result);
		#endregion

		#region Return type: System.Void

		// Method:				GetCharParamsEx
		// DISPID:				12
		// Parameter: Pos		Type:	System.Int32
		// Parameter: Params		Type:	ICharParams
		// Parameter: ParamsEx		Type:	IRecognizedCharacterInfo
		// <summary>
		/// This method retrieves the character recognition parameters 
		/// for the given position, as well as information about 
		/// recognizing single character.
		/// </summary>
		/// <param name="Pos">
		/// Integer. Position.
		/// </param>
		/// <param name="Params">
		/// ICharParams object.
		/// </param>
		/// <param name="ParamsEx">
		/// IRecognizedCharacterInfo object.
		/// </param>
		//
		[DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
		void GetCharParamsEx([In] int Pos, [In, MarshalAs(UnmanagedType.Interface)] ICharParams Params, [In, MarshalAs(UnmanagedType.Interface)] IRecognizedCharacterInfo ParamsEx);
		#endregion

		#endregion
	}

	#endregion

	#region ITextBlock

	// Interface:				ITextBlock
	// GUID:					c0002024-0000-4ae2-b6df-b9c873e9b78e
	// Description:
	// <summary>
	/// This object contains a text block.
	/// </summary>
	/// <remarks>ITextBlock interface is a part of the Engine object model which is
	/// a part of the FCEngine type library.
	/// </remarks>
	//
	[ComImport, Guid("c0002024-0000-4ae2-b6df-b9c873e9b78e"), 
		TypeLibType(4288)]
	public interface ITextBlock
	{
		#region ITextBlock methods and properties
		#region Return type: IText

		// Property:				Text
		// DISPID:					1
		// Property Type:			IText
		// Parameter: RetVal		Type:	IText
		// <summary>
		/// Returns the text value of a block.
		/// </summary>
		//
		[DispId(1)]
		IText Text { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		#endregion

		#region Return type: FCEngine.TextTypeEnum

		// Property:				TextType
		// DISPID:					2
		// Property Type:			FCEngine.TextTypeEnum
		// Parameter: RetVal		Type:	FCEngine.TextTypeEnum
		// <summary>
		/// Returns the type of the text block.
		/// </summary>
		//
		[DispId(2)]
		TextTypeEnum TextType { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] get; }
		#endregion

		#endregion
	}

	#endregion

	#region ITextExportParams

	// Interface:				ITextExportParams
	// GUID:					c000202b-0000-4ae2-b6df-b9c873e9b78e
	//
	[ComImport, 
		Guid("c000202b-0000-4ae2-b6df-b9c873e9b78e"), 
		TypeLibType(4288)]
	public interface ITextExportParams
	{
		#region Parameter: Type		Type:	FCEngine.CodePageTypeEnum
		#region DISPID: 1

		// Property: CodePageType
		// DISPID:					1
		// Property Type:			FCEngine.CodePageTypeEnum
		// Parameter: Type		Type:	FCEngine.CodePageTypeEnum
		//
		[DispId(1)]
		CodePageTypeEnum CodePageType { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [param: In] set; }
		#endregion
		#endregion

		#region Parameter: Type		Type:	FCEngine.CodePageEnum
		#region DISPID: 2

		// Property: CodePage
		// DISPID:					2
		// Property Type:			FCEngine.CodePageEnum
		// Parameter: Type		Type:	FCEngine.CodePageEnum
		//
		[DispId(2)]
		CodePageEnum CodePage { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [param: In] set; }
		#endregion
		#endregion

		#region Parameter: Type		Type:	FCEngine.TextEncodingTypeEnum
		#region DISPID: 3

		// Property: EncodingType
		// DISPID:					3
		// Property Type:			FCEngine.TextEncodingTypeEnum
		// Parameter: Type		Type:	FCEngine.TextEncodingTypeEnum
		//
		[DispId(3)]
		TextEncodingTypeEnum EncodingType { [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] [param: In] set; }
		#endregion
		#endregion

	}

	#endregion

	#region ITextRecognitionParams

	// Interface:				ITextRecognitionParams
	// GUID:					c000203b-0000-4ae2-b6df-b9c873e9b78e
	// Description:
	// <summary>
	/// Text recognition parameters.
	/// </summary>
	/// <remarks>ITextRecognitionParams interface is a part of the Engine object model which is
	/// a part of the FCEngine type library.
	/// </remarks>
	//
	[ComImport, Guid("c000203b-0000-4ae2-b6df-b9c873e9b78e"), 
		TypeLibType(4288)]
	public interface ITextRecognitionParams
	{
		#region ITextRecognitionParams methods and properties

		#region Return type: FCEngine.ILanguage

		// Property:				Language
		// DISPID:					1
		// Property Type:			ILanguage
		// Parameter: RetVal		Type:	FCEngine.ILanguage

		#region DISPID: 1

		// Property: Language
		// DISPID:					1
		// Property Type:			FCEngine.ILanguage
		// Parameter: Type		Type:	FCEngine.ILanguage
		//
		[DispId(1)]
		ILanguage Language { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
		#endregion
		#endregion

		#region Return type: System.Int32

		// Property:				TextType
		// DISPID:					2
		// Property Type:			int
		// Parameter: RetVal		Type:	System.Int32

		#region DISPID: 2

		// Property: TextType
		// DISPID:					2
		// Property Type:			int
		// Parameter: Type		Type:	System.Int32
		//
		[DispId(2)]
		int TextType { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [param: In] set; }
		#endregion
		#endregion

		#region Return type: FCEngine.CaseRecognitionModeEnum

		// Property:				CaseRecognitionMode
		// DISPID:					3
		// Property Type:			CaseRecognitionModeEnum
		// Parameter: RetVal		Type:	FCEngine.CaseRecognitionModeEnum

		#region DISPID: 3

		// Property: CaseRecognitionMode
		// DISPID:					3
		// Property Type:			FCEngine.CaseRecognitionModeEnum
		// Parameter: Type		Type:	FCEngine.CaseRecognitionModeEnum
		//
		[DispId(3)]
		CaseRecognitionModeEnum CaseRecognitionMode { [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] [param: In] set; }
		#endregion
		#endregion

		#region Return type: FCEngine.FieldMarkingTypeEnum

		// Property:				FieldMarkingType
		// DISPID:					4
		// Property Type:			FieldMarkingTypeEnum
		// Parameter: RetVal		Type:	FCEngine.FieldMarkingTypeEnum

		#region DISPID: 4

		// Property: FieldMarkingType
		// DISPID:					4
		// Property Type:			FCEngine.FieldMarkingTypeEnum
		// Parameter: Type		Type:	FCEngine.FieldMarkingTypeEnum
		//
		[DispId(4)]
		FieldMarkingTypeEnum FieldMarkingType { [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] [param: In] set; }
		#endregion
		#endregion

		#region Return type: System.Int32

		// Property:				CellsCount
		// DISPID:					5
		// Property Type:			int
		// Parameter: RetVal		Type:	System.Int32

		#region DISPID: 5

		// Property: CellsCount
		// DISPID:					5
		// Property Type:			int
		// Parameter: Type		Type:	System.Int32
		//
		[DispId(5)]
		int CellsCount { [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] [param: In] set; }
		#endregion
		#endregion

		#region Return type: FCEngine.LanguageIdEnum

		// Property:				WritingStyle
		// DISPID:					6
		// Property Type:			LanguageIdEnum
		// Parameter: RetVal		Type:	FCEngine.LanguageIdEnum

		#region DISPID: 6

		// Property: WritingStyle
		// DISPID:					6
		// Property Type:			FCEngine.LanguageIdEnum
		// Parameter: Type		Type:	FCEngine.LanguageIdEnum
		//
		[DispId(6)]
		LanguageIdEnum WritingStyle { [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] [param: In] set; }
		#endregion
		#endregion

		#region Return type: System.Boolean

		// Property:				OneWordPerLine
		// DISPID:					7
		// Property Type:			bool
		// Parameter: RetVal		Type:	System.Boolean

		#region DISPID: 7

		// Property: OneWordPerLine
		// DISPID:					7
		// Property Type:			bool
		// Parameter: Type		Type:	System.Boolean
		//
		[DispId(7)]
		bool OneWordPerLine { [MethodImpl(MethodImplOptions.InternalCall), DispId(7)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(7)] [param: In] set; }
		#endregion
		#endregion

		#region Return type: System.Boolean

		// Property:				OneLinePerBlock
		// DISPID:					8
		// Property Type:			bool
		// Parameter: RetVal		Type:	System.Boolean

		#region DISPID: 8

		// Property: OneLinePerBlock
		// DISPID:					8
		// Property Type:			bool
		// Parameter: Type		Type:	System.Boolean
		//
		[DispId(8)]
		bool OneLinePerBlock { [MethodImpl(MethodImplOptions.InternalCall), DispId(8)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(8)] [param: In] set; }
		#endregion
		#endregion

		#region Return type: ErrorHighlightLevelEnum

		// Property:				ErrorHighlightLevel
		// DISPID:					9
		// Property Type:			ErrorHighlightLevelEnum
		// Parameter: RetVal		Type:	ErrorHighlightLevelEnum

		#region DISPID: 9

		// Property: ErrorHighlightLevel
		// DISPID:					9
		// Property Type:			ErrorHighlightLevelEnum
		// Parameter: Type		Type:	ErrorHighlightLevelEnum
		//
		[DispId(9)]
		ErrorHighlightLevelEnum ErrorHighlightLevel { [MethodImpl(MethodImplOptions.InternalCall), DispId(9)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(9)] [param: In] set; }
		#endregion
		#endregion

		#region Return type: IImageProcessingParams

		// Property:				ImageProcessingParams
		// DISPID:					10
		// Property Type:			IImageProcessingParams
		// Parameter: RetVal		Type:	IImageProcessingParams

		#region DISPID: 10

		// Property: ImageProcessingParams
		// DISPID:					10
		// Property Type:			IImageProcessingParams
		// Parameter: Type		Type:	IImageProcessingParams
		//
		[DispId(10)]
		IImageProcessingParams ImageProcessingParams { [MethodImpl(MethodImplOptions.InternalCall), DispId(10)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(10)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
		#endregion
		#endregion

		#region Return type: System.Boolean

		// Property:				AdjustPosition
		// DISPID:					11
		// Property Type:			bool
		// Parameter: RetVal		Type:	System.Boolean

		#region DISPID: 11

		// Property: AdjustPosition
		// DISPID:					11
		// Property Type:			bool
		// Parameter: Type		Type:	System.Boolean
		//
		[DispId(11)]
		bool AdjustPosition { [MethodImpl(MethodImplOptions.InternalCall), DispId(11)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(11)] [param: In] set; }
		#endregion
		#endregion

		#region Return type: FCEngine.IRegion

		// Property:				MarkingRegion
		// DISPID:					12
		// Property Type:			IRegion
		// Parameter: RetVal		Type:	FCEngine.IRegion

		#region DISPID: 12

		// Property: MarkingRegion
		// DISPID:					12
		// Property Type:			FCEngine.IRegion
		// Parameter: Type		Type:	FCEngine.IRegion
		//
		[DispId(12)]
		IRegion MarkingRegion { [MethodImpl(MethodImplOptions.InternalCall), DispId(12)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		#endregion
		#endregion

		#region Return type: System.String

		// Property:				UserPatternsFile
		// DISPID:					13
		// Property Type:			string
		// Parameter: RetVal		Type:	System.String

		#region DISPID: 13

		// Property: UserPatternsFile
		// DISPID:					13
		// Property Type:			string
		// Parameter: Type		Type:	System.String
		//
		[DispId(13)]
		string UserPatternsFile { [MethodImpl(MethodImplOptions.InternalCall), DispId(13)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(13)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
		#endregion
		#endregion

		#region Return type: FCEngine.ILanguage

		// Method:				CreateEmbeddedLanguage
		// DISPID:				14
		// Parameter: Type		Type:	FCEngine.LanguageTypeEnum
		// Parameter: Prototype		Type:	FCEngine.ILanguage
		// Parameter: RetVal		Type:	FCEngine.ILanguage
		//
		[DispId(14), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ILanguage CreateEmbeddedLanguage([In] LanguageTypeEnum Type, 
			[In, MarshalAs(UnmanagedType.Interface)] ILanguage Prototype);
		#endregion

		#region Return type: FCEngine.ILanguage

		// Method:				CreateEmbeddedLanguageByDataType
		// DISPID:				15
		// Parameter: Type			Type:	FCEngine.FieldValueTypeEnum
		// Parameter: RetVal		Type:	FCEngine.ILanguage
		//
		[DispId(15), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ILanguage CreateEmbeddedLanguageByDataType([In] FieldValueTypeEnum Type);
		#endregion

		#endregion
	}

	#endregion

	#region ITextRegion

	// Interface:				ITextRegion
	// GUID:					c0002082-0000-4ae2-b6df-b9c873e9b78e
	// Description:
	// <summary>
	/// This interface is used in the item of ITextRegions collection.
	/// </summary>
	/// <remarks>ITextRegion interface is a part of the Engine object model which is
	/// a part of the FCEngine type library.
	/// </remarks>
	//
	[ComImport, Guid("c0002082-0000-4ae2-b6df-b9c873e9b78e"), 
		TypeLibType(4288)]
	public interface ITextRegion
	{
		#region ITextRegion methods and properties
		#region Return type: FCEngine.IText

		// Property:				Text
		// DISPID:					1
		// Property Type:			IText
		// Parameter: RetVal		Type:	FCEngine.IText
		// <summary>
		/// Returns the text value of the region.
		/// </summary>
		//
		[DispId(1)]
		IText Text { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		#endregion

		#region Return type: FCEngine.IRegion

		// Property:				Region
		// DISPID:					2
		// Property Type:			IRegion
		// Parameter: RetVal		Type:	FCEngine.IRegion
		// <summary>
		/// Returns a region associated with the text value.
		/// </summary>
		//
		[DispId(2)]
		IRegion Region { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		#endregion
		#endregion
	}

	#endregion

	#region ITextRegions

	// Interface:				ITextRegions
	// GUID:					c0002083-0000-4ae2-b6df-b9c873e9b78e
	// Description:
	// <summary>
	/// This interface contains a collection of recognized texts associated with regions on the image.
	/// </summary>
	/// <remarks>ITextRegions interface is a part of the Engine object model which is
	/// a part of the FCEngine type library.
	/// </remarks>
	//
	[ComImport, Guid("c0002083-0000-4ae2-b6df-b9c873e9b78e"), 
		TypeLibType(4288)]
	public interface ITextRegions : IEnumerable
	{
		#region ITextRegions methods and properties
		#region Return type: System.Collections.IEnumerator

		// Method:				GetEnumerator
		// DISPID:					1
		// Parameter: RetVal		Type:	System.Collections.IEnumerator
		// <summary>
		/// Gets an enumerator that enables client applications to iterate objects 
		/// in the collection.
		/// </summary>
		//
		[DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		new IEnumerator GetEnumerator();
		#endregion

		#region Return type: FCEngine.ITextRegion

		// Property:				Element
		// DISPID:					0
		// Property Type:			ITextRegion
		// Parameter: Index		Type:	System.Int32
		// Parameter: RetVal		Type:	FCEngine.ITextRegion
		// <summary>
		/// Gets a TextRegion object by its index.
		/// </summary>
		/// <value>
		/// The element with the specified Index.
		/// </value>
		//
		[DispId(0), IndexerName("Element")]
		ITextRegion this[[In] int Index] { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		#endregion

		#region Return type: System.Int32

		// Property:				Count
		// DISPID:					2
		// Property Type:			int
		// Parameter: RetVal		Type:	System.Int32
		// <summary>
		/// Gets a number of objects in the collection.
		/// </summary>
		//
		[DispId(2)]
		int Count { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] get; }
		#endregion

		#region Return type: FCEngine.ITextRegion

		// Method:				Item
		// DISPID:				3
		// Parameter: Index		Type:	System.Int32
		// Parameter: RetVal		Type:	FCEngine.ITextRegion
		// <summary>
		/// Gets a TextRegion object by its index.
		/// </summary>
		/// <returns>
		/// Returns a TextRegion object.
		/// </returns>
		//
		[DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ITextRegion Item([In] int Index);
		#endregion
		#endregion
	}

	#endregion

	#region ITextsCollection

	// Interface:				ITextsCollection
	// GUID:					c00020e5-0000-4ae2-b6df-b9c873e9b78e
	// Description:
	// <summary>
	/// Contains a collection of IText objects.
	/// </summary>
	/// <remarks>ITextsCollection interface is a part of the Engine object model which is
	/// a part of the FCEngine type library.
	/// </remarks>
	//
	[ComImport, Guid("c00020e5-0000-4ae2-b6df-b9c873e9b78e"), 
		TypeLibType(4288)]
	public interface ITextsCollection : IEnumerable
	{
		#region ITextsCollection methods and properties
		#region Return type: System.Collections.IEnumerator

		// Method:				GetEnumerator
		// DISPID:					1
		// Parameter: RetVal		Type:	System.Collections.IEnumerator
		// <summary>
		/// Gets an enumerator that enables client applications to iterate objects 
		/// in the collection.
		/// </summary>
		//
		[DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		new IEnumerator GetEnumerator();
		#endregion

		#region Return type: FCEngine.IText

		// Property:				Element
		// DISPID:					0
		// Property Type:			IText
		// Parameter: Index		Type:	System.Int32
		// Parameter: RetVal		Type:	FCEngine.IText

		#region DISPID: 0

		// Property: Element
		// DISPID:					0
		// Property Type:			FCEngine.IText
		// Parameter: Index		Type:	System.Int32
		//
		[DispId(0), IndexerName("Element")]
		IText this[[In] int Index] { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		#endregion
		#endregion

		#region Return type: System.Void

		// Method:				Add
		// DISPID:				2
		// Parameter: Value			Type:	FCEngine.IText
		//
		[DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
		void Add([In, MarshalAs(UnmanagedType.Interface)] IText Value);
		#endregion

		#region Return type: System.Int32

		// Property:				Count
		// DISPID:					3
		// Property Type:			int
		// Parameter: RetVal		Type:	System.Int32
		//
		[DispId(3)]
		int Count { [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] get; }
		#endregion

		#region Return type: FCEngine.IText

		// Method:				Item
		// DISPID:				4
		// Parameter: Index		Type:	System.Int32
		// Parameter: RetVal		Type:	FCEngine.IText
		//
		[DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IText Item([In] int Index);
		#endregion

		#region Return type: System.Void

		// Method:				DeleteAt
		// DISPID:				5
		// Parameter: Index		Type:	System.Int32
		//
		[DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
		void DeleteAt([In] int Index);
		#endregion

		#region Return type: System.Void

		// Method:				DeleteAll
		// DISPID:				6
		//
		[DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
		void DeleteAll();
		#endregion
		#endregion
	}

	#endregion

	#region ITrainingBlock

	// Interface:				ITrainingBlock
	// GUID:					c000207a-0000-4ae2-b6df-b9c873e9b78e
	// Description:
	// <summary>
	/// The ITrainingBlock interface of a document definition pattern.
	/// </summary>
	/// <remarks>ITrainingBlock interface is a part of the Engine object model which is
	/// a part of the FCEngine type library.
	/// </remarks>
	//
	[ComImport, Guid("c000207a-0000-4ae2-b6df-b9c873e9b78e"), 
		TypeLibType(4288)]
	public interface ITrainingBlock
	{
		#region ITrainingBlock methods and properties
		#region Return type: FCEngine.ITrainingField

		// Property:				Field
		// DISPID:					1
		// Property Type:			ITrainingField
		// Parameter: RetVal		Type:	FCEngine.ITrainingField

		#region DISPID: 1

		// Property: Field
		// DISPID:					1
		// Property Type:			FCEngine.ITrainingField
		//
		[DispId(1)]
		ITrainingField Field { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		#endregion
		#endregion

		#region Return type: FCEngine.IRegion

		// Property:				Region
		// DISPID:					2
		// Property Type:			IRegion
		// Parameter: RetVal		Type:	FCEngine.IRegion

		#region DISPID: 2

		// Property: Region
		// DISPID:					2
		// Property Type:			FCEngine.IRegion
		//
		[DispId(2)]
		IRegion Region { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		#endregion
		#endregion

		#endregion
	}

	#endregion

	#endregion
}
