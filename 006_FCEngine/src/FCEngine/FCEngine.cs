using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Collections;
using System.Reflection;
using CustomMemberDispIdAttribute = System.Runtime.InteropServices.DispIdAttribute;

namespace FCEngine
{
	#region FreeCapture Engine Interface Definitions =====================================
	/// <summary>
	/// These COM interfaces list only the members this tool calls, and each member carries its
	/// dispatch id. The GUID and dispid values have to match the engine's type library exactly, or
	/// calls will bind to the wrong member.
	/// </summary>
	[ComImport, Guid("C0001001-0000-4ae2-b6df-b9c873e9b78e"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IIntsCollection : IEnumerable
	{
		/// <summary>
		/// Dispid 0 is the default member, so the getter and the setter share one id.
		/// </summary>
		[CustomMemberDispId(0), IndexerName("Element")]
		int this[[In] int Index] { [CustomMemberDispId(0)] get; [CustomMemberDispId(0)][param: In] set; }

		[CustomMemberDispId(2)]
		int Count { [CustomMemberDispId(2)] get; }
	}

	[ComImport, Guid("C0001004-0000-4ae2-b6df-b9c873e9b78e"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IEnumerator
	{
		/// <summary>
		/// Current is returned as a VARIANT, so callers must cast it to the interface they expect.
		/// </summary>
		[CustomMemberDispId(1)]
		object Current { [CustomMemberDispId(1)][return: MarshalAs(UnmanagedType.Struct)] get; }

		[CustomMemberDispId(2)]
		bool MoveNext();
	}

	[ComImport, Guid("C0002016-0000-4ae2-b6df-b9c873e9b78e"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IFieldValue
	{
		[CustomMemberDispId(2)]
		string AsString { [CustomMemberDispId(2)][return: MarshalAs(UnmanagedType.BStr)] get; }

		[CustomMemberDispId(10)]
		IText AsText { [CustomMemberDispId(10)][return: MarshalAs(UnmanagedType.Interface)] get; }
	}

	[ComImport, Guid("C0002017-0000-4ae2-b6df-b9c873e9b78e"), DefaultMember("Element"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IFieldInstances : IEnumerable
	{
		/// <summary>
		/// The "new" keyword hides IEnumerable.GetEnumerator so that the engine's own IEnumerator
		/// at dispid 1 is used.
		/// </summary>
		[CustomMemberDispId(1)][return: MarshalAs(UnmanagedType.Interface)]
		new IEnumerator GetEnumerator();
	}

	[ComImport, Guid("C0002031-0000-4ae2-b6df-b9c873e9b78e"), DefaultMember("Element"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IFieldDefinitions : IEnumerable
	{
		[CustomMemberDispId(1)][return: MarshalAs(UnmanagedType.Interface)]
		new IEnumerator GetEnumerator();

		[CustomMemberDispId(2)]
		int Count { [CustomMemberDispId(2)] get; }
	}

	// 필드 정의
	[ComImport, Guid("C0002018-0000-4ae2-b6df-b9c873e9b78e"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IFieldDefinition
	{
		[CustomMemberDispId(2)]
		string Name { [CustomMemberDispId(2)][return: MarshalAs(UnmanagedType.BStr)] get; }

		[CustomMemberDispId(18)]
		IFieldDefinitions Children { [CustomMemberDispId(18)][return: MarshalAs(UnmanagedType.Interface)] get; }
	}

	[ComImport, Guid("C00020E3-0000-4ae2-b6df-b9c873e9b78e"), DefaultMember("Element"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IFieldRegions : IEnumerable
	{
		[CustomMemberDispId(4)][return: MarshalAs(UnmanagedType.Interface)]
		IFieldRegion AddNew([In, MarshalAs(UnmanagedType.Interface)] IPage Page, [In, MarshalAs(UnmanagedType.Interface)] IRegion Region, [In] bool IsModified);
	}

	[ComImport, Guid("C00020B4-0000-4ae2-b6df-b9c873e9b78e"), DefaultMember("Element"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IFieldsExtractionTrainingBatches : IEnumerable
	{
		/// <summary>
		/// No dispids are declared on this interface, so with a dual interface the calls rely on
		/// the order of members in the vtable. Reordering these members changes which engine method
		/// each call reaches.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		new IEnumerator GetEnumerator();

		/// <summary>
		/// Record defaults to null, so a batch can be added from a section alone.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		IFieldsExtractionTrainingBatch AddNew([In, MarshalAs(UnmanagedType.Interface)] ISectionDefinition Section, [In, MarshalAs(UnmanagedType.Interface)] IDataSetTableRecord Record = null);

		[return: MarshalAs(UnmanagedType.Interface)]
		IFieldsExtractionTrainingBatch Find([In, MarshalAs(UnmanagedType.Interface)] ISectionDefinition Section, [In, MarshalAs(UnmanagedType.Interface)] IDataSetTableRecord Record = null);
	}

	[ComImport, Guid("C00020B1-0000-4ae2-b6df-b9c873e9b78e"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IFieldsExtractionTrainer
	{
		/// <summary>
		/// This takes no arguments; training over a collection is done through
		/// FieldsExtractionTrainer in EngineConfig.
		/// </summary>
		void Train();
	}

	[ComImport, Guid("C0002013-0000-4ae2-b6df-b9c873e9b78e"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IImageGroupingParams
	{
		[CustomMemberDispId(1)]
		PagesGroupingEnum GroupingRule { [CustomMemberDispId(1)] get; [CustomMemberDispId(1)][param: In] set; }
	}

	// 문서 엔진
	[ComImport, Guid("C0002000-0000-4ae2-b6df-b9c873e9b78e"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IEngine
	{
		[CustomMemberDispId(1)]
		MessagesLanguageEnum MessagesLanguage { [CustomMemberDispId(1)] get; [CustomMemberDispId(1)][param: In] set; }

		[CustomMemberDispId(5)][return: MarshalAs(UnmanagedType.Interface)]
		IStringsCollection CreateStringsCollection();

		[CustomMemberDispId(6)][return: MarshalAs(UnmanagedType.Interface)]
		IIntsCollection CreateIntsCollection();

		[CustomMemberDispId(12)][return: MarshalAs(UnmanagedType.Interface)]
		IImageGroupingParams CreateImageGroupingParams();

		[CustomMemberDispId(15)][return: MarshalAs(UnmanagedType.Interface)]
		IRegion CreateRegion();

		[CustomMemberDispId(53)][return: MarshalAs(UnmanagedType.Interface)]
		IRegionsCollection CreateRegionsCollection();

		[CustomMemberDispId(56)][return: MarshalAs(UnmanagedType.Interface)]
		IProject CreateInvoiceProject([In, MarshalAs(UnmanagedType.BStr)] string ProjectPath, [In] InvoiceProjectTypeEnum ProjectType);
	}

	// 엔진로더
	[ComImport, Guid("C000206B-0000-4ae2-b6df-b9c873e9b78e"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IEngineLoader
	{
		[CustomMemberDispId(1)][return: MarshalAs(UnmanagedType.Interface)]
		IEngine GetEngine();

		/// <summary>
		/// A dual interface exposes vtable slots in the order members are declared, so inserting a
		/// member here shifts every call that follows it.
		/// </summary>
		[CustomMemberDispId(3)]
		string CustomerProjectId { [CustomMemberDispId(3)][return: MarshalAs(UnmanagedType.BStr)] get; [CustomMemberDispId(3)][param: In, MarshalAs(UnmanagedType.BStr)] set; }

		[CustomMemberDispId(4)]
		string LicensePath { [CustomMemberDispId(4)][return: MarshalAs(UnmanagedType.BStr)] get; [CustomMemberDispId(4)][param: In, MarshalAs(UnmanagedType.BStr)] set; }

		[CustomMemberDispId(5)]
		string LicensePassword { [CustomMemberDispId(5)][return: MarshalAs(UnmanagedType.BStr)] get; [CustomMemberDispId(5)][param: In, MarshalAs(UnmanagedType.BStr)] set; }
	}

	/// <summary>
	/// Id is the default member, so a late-bound read of the document object returns its Id.
	/// </summary>
	[ComImport, Guid("C000200B-0000-4ae2-b6df-b9c873e9b78e"), InterfaceType(ComInterfaceType.InterfaceIsDual), DefaultMember("Id")]
	public interface IDocument
	{
		[CustomMemberDispId(0)]
		int Id { [CustomMemberDispId(0)] get; }

		[CustomMemberDispId(1)]
		string Title { [CustomMemberDispId(1)][return: MarshalAs(UnmanagedType.BStr)] get; [CustomMemberDispId(1)][param: In, MarshalAs(UnmanagedType.BStr)] set; }

		[CustomMemberDispId(3)]
		IFields Sections { [CustomMemberDispId(3)][return: MarshalAs(UnmanagedType.Interface)] get; }

		[CustomMemberDispId(4)]
		IPages Pages { [CustomMemberDispId(4)][return: MarshalAs(UnmanagedType.Interface)] get; }

		/// <summary>
		/// Open asks for write access by default; passing false requests read-only access.
		/// </summary>
		[CustomMemberDispId(11)]
		void Open([In] bool WriteAccess = true);

		/// <summary>
		/// Close saves changes by default, which is why the training loop passes false explicitly.
		/// </summary>
		[CustomMemberDispId(13)]
		void Close([In] bool SaveChanges = true);
	}

	[ComImport, Guid("C000200C-0000-4ae2-b6df-b9c873e9b78e"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IDocuments : IEnumerable
	{
		[CustomMemberDispId(1)][return: MarshalAs(UnmanagedType.Interface)]
		new IEnumerator GetEnumerator();

		[CustomMemberDispId(0), IndexerName("Element")]
		IDocument this[[In] int Index] { [CustomMemberDispId(0)][return: MarshalAs(UnmanagedType.Interface)] get; }

		[CustomMemberDispId(6)][return: MarshalAs(UnmanagedType.Interface)]
		IDocument FindById([In] int Id);
	}

	[ComImport, Guid("C0002004-0000-4ae2-b6df-b9c873e9b78e"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IDocumentDefinition
	{
		[CustomMemberDispId(18)]
		IDataSets DataSets { [CustomMemberDispId(18)][return: MarshalAs(UnmanagedType.Interface)] get; }
	}

	[ComImport, Guid("C00020CE-0000-4ae2-b6df-b9c873e9b78e"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IDataSetTableRecord
	{
		/// <summary>
		/// Records are indexed by field name and return the field as a string, so a lookup such as
		/// "doc_param" yields text.
		/// </summary>
		[CustomMemberDispId(1), IndexerName("Field")]
		string this[[In, MarshalAs(UnmanagedType.BStr)] string Name] { [CustomMemberDispId(1)][return: MarshalAs(UnmanagedType.BStr)] get; [CustomMemberDispId(1)][param: In, MarshalAs(UnmanagedType.BStr)] set; }
	}

	[ComImport, Guid("C00020CF-0000-4ae2-b6df-b9c873e9b78e"), InterfaceType(ComInterfaceType.InterfaceIsDual), DefaultMember("Element")]
	public interface IDataSetTableRecords : IEnumerable
	{
		[CustomMemberDispId(1)][return: MarshalAs(UnmanagedType.Interface)]
		new IEnumerator GetEnumerator();
	}
	#endregion

}
