/*
 * Declares COM interop interfaces through which managed code reads and edits field definitions,
 * field instances, field regions and field values held by a native engine. Every member is an
 * external call, so each call is passed through the runtime's COM interop to the native object. A
 * definition links to its parent, to its children as an IFieldDefinitions collection and to its
 * document definition, so callers can walk a tree of definitions. The collection interfaces share
 * a pattern of count, index access, enumeration, and add and delete calls. IFieldValue gives typed
 * views of one value and leads to IFieldPictureValue for images.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace FCEngine
{
	/// <summary>
	/// Describes one field definition as the native engine exposes it. Only ValueType, IsRepeatable
	/// and CanHaveRegion have setters; every other property is read-only through this interface.
	/// Members are called through slots in declaration order, so reordering, inserting or removing
	/// a member shifts every later slot and sends calls to the wrong native method.
	/// </summary>
	[ComImport]
	[Guid("C0002018-0000-4AE2-B6DF-B9C873E9B78E")]
	[TypeLibType(4288)]
	public interface IFieldDefinition
	{
		/// <summary>
		/// DispId values are the dispatch identifiers used for late-bound calls. Each must match
		/// the number the native type library assigns, whatever the member's position.
		/// </summary>
		[DispId(1)]
		int Id
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1)]
			get;
		}

		[DispId(2)]
		string Name
		{
			// The name comes back as a BSTR, which the marshaller copies into a managed string and
			// then frees.
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(2)]
			get;
		}

		[DispId(3)]
		FieldTypeEnum Type
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(3)]
			get;
		}

		[DispId(4)]
		FieldValueTypeEnum ValueType
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(4)]
			get;
			// The setter takes its own slot right after the getter, so the two accessors must stay
			// in this order.
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(4)]
			[param: In]
			set;
		}

		[DispId(6)]
		bool IsDisabled
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(6)]
			get;
		}

		[DispId(7)]
		bool IsCalculable
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(7)]
			get;
		}

		[DispId(8)]
		bool IsReadOnly
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(8)]
			get;
		}

		[DispId(9)]
		bool IsVisible
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(9)]
			get;
		}

		[DispId(10)]
		FieldValueVerificationEnum MarkFieldValueForVerification
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(10)]
			get;
		}

		[DispId(11)]
		bool IsRequired
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(11)]
			get;
		}

		[DispId(12)]
		bool IsManuallyEntered
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(12)]
			get;
		}

		[DispId(13)]
		string Caption
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(13)]
			get;
		}

		[DispId(14)]
		IRecognitionParams RecognitionParams
		{
			// Interface results come back wrapped in a runtime callable wrapper, which holds a
			// reference to the native object until the wrapper is released or collected.
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(14)]
			get;
		}

		[DispId(15)]
		bool IsRepeatable
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(15)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(15)]
			[param: In]
			set;
		}

		[DispId(16)]
		IDocumentDefinition DocumentDefinition
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(16)]
			get;
		}

		/// <summary>
		/// Parent and Children let a caller move up and down the definition tree. Children yields
		/// an IFieldDefinitions collection whose items are again IFieldDefinition.
		/// </summary>
		[DispId(17)]
		IFieldDefinition Parent
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(17)]
			get;
		}

		[DispId(18)]
		IFieldDefinitions Children
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(18)]
			get;
		}

		[DispId(19)]
		bool CanHaveRegion
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(19)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(19)]
			[param: In]
			set;
		}
	}

	/// <summary>
	/// A collection that creates its own entries through AddNew rather than accepting existing
	/// ones. Unlike IFieldDefinitionsCollection, it removes entries by reference rather than by
	/// index.
	/// </summary>
	[ComImport]
	[Guid("C0002031-0000-4AE2-B6DF-B9C873E9B78E")]
	[TypeLibType(4288)]
	public interface IFieldDefinitions : IEnumerable
	{
		/// <summary>
		/// Redeclared with new so the enumerator call goes to this interface's own COM slot. A
		/// foreach over a variable of this type binds to this method, not to
		/// IEnumerable.GetEnumerator.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(1)]
		new IEnumerator GetEnumerator();

		/// <summary>
		/// DispId 0 makes the indexer the default member for late-bound callers. IndexerName
		/// exposes it under the name Element to languages that see it as a named property.
		/// </summary>
		[IndexerName("Element")]
		[DispId(0)]
		IFieldDefinition this[[In] int Index]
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
		/// Item reaches an element by index as an ordinary method call rather than through the
		/// default member.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IFieldDefinition Item([In] int Index);

		/// <summary>
		/// When Name is omitted, the compiler puts the string "0" into the caller's code. The
		/// native side therefore always receives a name argument, and changing this default affects
		/// only callers that are recompiled.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IFieldDefinition AddNew([In] FieldTypeEnum Type, [In][MarshalAs(UnmanagedType.BStr)] string Name = "0");

		/// <summary>
		/// Delete identifies the element by reference, while DeleteAll clears every entry.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		void Delete([In][MarshalAs(UnmanagedType.Interface)] IFieldDefinition Item);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(6)]
		void DeleteAll();
	}

	/// <summary>
	/// Accepts definitions that already exist through Add and removes them by position through
	/// DeleteAt, so it can gather definitions that were created elsewhere.
	/// </summary>
	[ComImport]
	[Guid("C00020E0-0000-4AE2-B6DF-B9C873E9B78E")]
	[TypeLibType(4288)]
	public interface IFieldDefinitionsCollection : IEnumerable
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(1)]
		new IEnumerator GetEnumerator();

		[IndexerName("Element")]
		[DispId(0)]
		IFieldDefinition this[[In] int Index]
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(0)]
			get;
		}

		/// <summary>
		/// Because Add takes DispId 2 here, Count, Item and the delete methods have different
		/// DispIds than the same-named members of IFieldDefinitions.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		void Add([In][MarshalAs(UnmanagedType.Interface)] IFieldDefinition Value);

		[DispId(3)]
		int Count
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(3)]
			get;
		}

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IFieldDefinition Item([In] int Index);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		void DeleteAt([In] int Index);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(6)]
		void DeleteAll();
	}

	/// <summary>
	/// A collection of IField instances. AddNew is its only way to add an entry, and removal is by
	/// index only.
	/// </summary>
	[ComImport]
	[Guid("C0002017-0000-4AE2-B6DF-B9C873E9B78E")]
	[TypeLibType(4288)]
	public interface IFieldInstances : IEnumerable
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(1)]
		new IEnumerator GetEnumerator();

		[IndexerName("Element")]
		[DispId(0)]
		IField this[[In] int Index]
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(0)]
			get;
		}

		/// <summary>
		/// Callers that omit Index pass -1. That value is compiled into each call site, just like
		/// the default Name in IFieldDefinitions.AddNew.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IField AddNew([In] int Index = -1);

		[DispId(3)]
		int Count
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(3)]
			get;
		}

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IField Item([In] int Index);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		void DeleteAt([In] int Index);
	}

	/// <summary>
	/// Read-only image properties of a picture value, reached through IFieldValue.AsPicture.
	/// </summary>
	[ComImport]
	[Guid("C000201C-0000-4AE2-B6DF-B9C873E9B78E")]
	[TypeLibType(4288)]
	public interface IFieldPictureValue
	{
		[DispId(1)]
		ImageFileFormatEnum FileFormat
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1)]
			get;
		}

		[DispId(2)]
		ImageColorTypeEnum ColorType
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(2)]
			get;
		}

		[DispId(3)]
		ImageCompressionTypeEnum CompressionType
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(3)]
			get;
		}

		[DispId(4)]
		int CompressionRatio
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(4)]
			get;
		}
	}

	/// <summary>
	/// Pairs a page with a region on it. Region and IsModified are settable, while Page has only a
	/// getter.
	/// </summary>
	[ComImport]
	[Guid("C00020E2-0000-4AE2-B6DF-B9C873E9B78E")]
	[TypeLibType(4288)]
	public interface IFieldRegion
	{
		[DispId(1)]
		IPage Page
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(1)]
			get;
		}

		[DispId(2)]
		IRegion Region
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(2)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(2)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Interface)]
			set;
		}

		[DispId(3)]
		bool IsModified
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(3)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(3)]
			[param: In]
			set;
		}
	}

	/// <summary>
	/// AddNew takes the page, the region and the modified flag in one call, matching the three
	/// properties of IFieldRegion.
	/// </summary>
	[ComImport]
	[Guid("C00020E3-0000-4AE2-B6DF-B9C873E9B78E")]
	[TypeLibType(4288)]
	public interface IFieldRegions : IEnumerable
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(1)]
		new IEnumerator GetEnumerator();

		[IndexerName("Element")]
		[DispId(0)]
		IFieldRegion this[[In] int Index]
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
		IFieldRegion Item([In] int Index);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IFieldRegion AddNew([In][MarshalAs(UnmanagedType.Interface)] IPage Page, [In][MarshalAs(UnmanagedType.Interface)] IRegion Region, [In] bool IsModified);

		/// <summary>
		/// Delete removes an entry by reference, DeleteAt removes one by position and DeleteAll
		/// clears the collection.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		void Delete([In][MarshalAs(UnmanagedType.Interface)] IFieldRegion Value);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(6)]
		void DeleteAt([In] int Index);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(7)]
		void DeleteAll();
	}

	/// <summary>
	/// One field value with typed views. Type reports the value type, and the As properties read
	/// the value as a string, text, date, integer, double, boolean, choice or picture. Only the
	/// date, integer, double and boolean views have setters.
	/// </summary>
	[ComImport]
	[Guid("C0002016-0000-4AE2-B6DF-B9C873E9B78E")]
	[TypeLibType(4288)]
	public interface IFieldValue
	{
		[DispId(1)]
		FieldValueTypeEnum Type
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1)]
			get;
		}

		[DispId(2)]
		string AsString
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(2)]
			get;
		}

		/// <summary>
		/// IsValid, Warnings and Errors carry validation results. Warnings and Errors come back as
		/// string collections.
		/// </summary>
		[DispId(3)]
		bool IsValid
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(3)]
			get;
		}

		[DispId(4)]
		IStringsCollection Warnings
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(4)]
			get;
		}

		[DispId(5)]
		IStringsCollection Errors
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(5)]
			get;
		}

		[DispId(6)]
		bool IsSuspicious
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(6)]
			get;
		}

		/// <summary>
		/// IsVerified has no setter; SetVerified is the only member of this interface that marks
		/// the value verified.
		/// </summary>
		[DispId(7)]
		bool IsVerified
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(7)]
			get;
		}

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(8)]
		void SetVerified();

		[DispId(9)]
		bool NeedsVerification
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(9)]
			get;
		}

		[DispId(10)]
		IText AsText
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(10)]
			get;
		}

		/// <summary>
		/// By default, DateTime crosses the COM boundary as an OLE Automation date.
		/// </summary>
		[DispId(11)]
		DateTime AsDateTime
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(11)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(11)]
			[param: In]
			set;
		}

		/// <summary>
		/// AsInteger is a 64-bit long on the managed side.
		/// </summary>
		[DispId(12)]
		long AsInteger
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(12)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(12)]
			[param: In]
			set;
		}

		[DispId(13)]
		double AsDouble
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(13)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(13)]
			[param: In]
			set;
		}

		[DispId(14)]
		bool AsBoolean
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(14)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(14)]
			[param: In]
			set;
		}

		[DispId(15)]
		IFieldChoiceValue AsChoice
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(15)]
			get;
		}

		[DispId(16)]
		IFieldPictureValue AsPicture
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(16)]
			get;
		}
	}
}
#pragma warning restore 1591
