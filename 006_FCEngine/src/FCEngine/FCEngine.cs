/*
 * Declares the COM interop interfaces through which managed code drives the native capture engine.
 * The loader hands out the engine, and the engine creates collections, regions and projects.
 * Documents expose sections and pages, and training batches pair a section definition with a data
 * set record. Every interface is imported by its GUID and marked dual, so calls can go through the
 * vtable or through IDispatch using the DispId values. Collections hand back items through the
 * IEnumerator declared here, whose Current arrives as a VARIANT.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Collections;
using System.Reflection;

namespace FCEngine
{
	#region FreeCapture Engine Interface Definitions =====================================
	/// <summary>
	/// For a ComImport interface the declaration order of members fixes the vtable slots they map
	/// to, so members here must not be reordered or have new ones inserted between existing ones.
	/// </summary>
	[ComImport, Guid("C0001001-0000-4ae2-b6df-b9c873e9b78e"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IIntsCollection : IEnumerable
	{
		/// <summary>
		/// IndexerName renames the indexer's property to Element, and DispId 0 makes it the default
		/// member for late-bound callers.
		/// </summary>
		[DispId(0), IndexerName("Element")]
		int this[[In] int Index] { [DispId(0)] get; [DispId(0)][param: In] set; }

		[DispId(2)]
		int Count { [DispId(2)] get; }
	}

	/// <summary>
	/// This shares its simple name with System.Collections.IEnumerator, but inside this namespace
	/// the unqualified name IEnumerator resolves to this interface, which is what the hiding
	/// GetEnumerator members below return.
	/// </summary>
	[ComImport, Guid("C0001004-0000-4ae2-b6df-b9c873e9b78e"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IEnumerator
	{
		/// <summary>
		/// Current is marshalled as UnmanagedType.Struct, a VARIANT converted to the matching
		/// managed object, so callers must cast it to the element interface they expect.
		/// </summary>
		[DispId(1)]
		object Current { [DispId(1)][return: MarshalAs(UnmanagedType.Struct)] get; }

		[DispId(2)]
		bool MoveNext();
	}

	[ComImport, Guid("C0002016-0000-4ae2-b6df-b9c873e9b78e"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IFieldValue
	{
		[DispId(2)]
		string AsString { [DispId(2)][return: MarshalAs(UnmanagedType.BStr)] get; }

		[DispId(10)]
		IText AsText { [DispId(10)][return: MarshalAs(UnmanagedType.Interface)] get; }
	}

	[ComImport, Guid("C0002017-0000-4ae2-b6df-b9c873e9b78e"), DefaultMember("Element"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IFieldInstances : IEnumerable
	{
		/// <summary>
		/// The new modifier hides IEnumerable.GetEnumerator, so a call through this interface
		/// returns the engine's own enumerator at DispId 1 rather than a
		/// System.Collections.IEnumerator.
		/// </summary>
		[DispId(1)][return: MarshalAs(UnmanagedType.Interface)]
		new IEnumerator GetEnumerator();
	}

	[ComImport, Guid("C0002031-0000-4ae2-b6df-b9c873e9b78e"), DefaultMember("Element"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IFieldDefinitions : IEnumerable
	{
		[DispId(1)][return: MarshalAs(UnmanagedType.Interface)]
		new IEnumerator GetEnumerator();

		[DispId(2)]
		int Count { [DispId(2)] get; }
	}

	// 필드 정의
	[ComImport, Guid("C0002018-0000-4ae2-b6df-b9c873e9b78e"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IFieldDefinition
	{
		[DispId(2)]
		string Name { [DispId(2)][return: MarshalAs(UnmanagedType.BStr)] get; }

		[DispId(18)]
		IFieldDefinitions Children { [DispId(18)][return: MarshalAs(UnmanagedType.Interface)] get; }
	}

	[ComImport, Guid("C00020E3-0000-4ae2-b6df-b9c873e9b78e"), DefaultMember("Element"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IFieldRegions : IEnumerable
	{
		[DispId(4)][return: MarshalAs(UnmanagedType.Interface)]
		IFieldRegion AddNew([In, MarshalAs(UnmanagedType.Interface)] IPage Page, [In, MarshalAs(UnmanagedType.Interface)] IRegion Region, [In] bool IsModified);
	}

	[ComImport, Guid("C00020B4-0000-4ae2-b6df-b9c873e9b78e"), DefaultMember("Element"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IFieldsExtractionTrainingBatches : IEnumerable
	{
		[return: MarshalAs(UnmanagedType.Interface)]
		new IEnumerator GetEnumerator();

		/// <summary>
		/// Record defaults to null, so a batch can be added for a section alone, and Find takes the
		/// same section and record pair as AddNew.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		IFieldsExtractionTrainingBatch AddNew([In, MarshalAs(UnmanagedType.Interface)] ISectionDefinition Section, [In, MarshalAs(UnmanagedType.Interface)] IDataSetTableRecord Record = null);

		[return: MarshalAs(UnmanagedType.Interface)]
		IFieldsExtractionTrainingBatch Find([In, MarshalAs(UnmanagedType.Interface)] ISectionDefinition Section, [In, MarshalAs(UnmanagedType.Interface)] IDataSetTableRecord Record = null);
	}

	[ComImport, Guid("C00020B1-0000-4ae2-b6df-b9c873e9b78e"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IFieldsExtractionTrainer
	{
		void Train();
	}

	[ComImport, Guid("C0002013-0000-4ae2-b6df-b9c873e9b78e"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IImageGroupingParams
	{
		[DispId(1)]
		PagesGroupingEnum GroupingRule { [DispId(1)] get; [DispId(1)][param: In] set; }
	}

	// 문서 엔진
	[ComImport, Guid("C0002000-0000-4ae2-b6df-b9c873e9b78e"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IEngine
	{
		[DispId(1)]
		MessagesLanguageEnum MessagesLanguage { [DispId(1)] get; [DispId(1)][param: In] set; }

		[DispId(5)][return: MarshalAs(UnmanagedType.Interface)]
		IStringsCollection CreateStringsCollection();

		[DispId(6)][return: MarshalAs(UnmanagedType.Interface)]
		IIntsCollection CreateIntsCollection();

		[DispId(12)][return: MarshalAs(UnmanagedType.Interface)]
		IImageGroupingParams CreateImageGroupingParams();

		[DispId(15)][return: MarshalAs(UnmanagedType.Interface)]
		IRegion CreateRegion();

		[DispId(53)][return: MarshalAs(UnmanagedType.Interface)]
		IRegionsCollection CreateRegionsCollection();

		[DispId(56)][return: MarshalAs(UnmanagedType.Interface)]
		IProject CreateInvoiceProject([In, MarshalAs(UnmanagedType.BStr)] string ProjectPath, [In] InvoiceProjectTypeEnum ProjectType);
	}

	// 엔진로더
	[ComImport, Guid("C000206B-0000-4ae2-b6df-b9c873e9b78e"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IEngineLoader
	{
		[DispId(1)][return: MarshalAs(UnmanagedType.Interface)]
		IEngine GetEngine();

		/// <summary>
		/// The loader's string settings cross as BSTRs in both directions, and each setter's
		/// parameter is marked In, so values are only passed into the engine.
		/// </summary>
		[DispId(3)]
		string CustomerProjectId { [DispId(3)][return: MarshalAs(UnmanagedType.BStr)] get; [DispId(3)][param: In, MarshalAs(UnmanagedType.BStr)] set; }

		[DispId(4)]
		string LicensePath { [DispId(4)][return: MarshalAs(UnmanagedType.BStr)] get; [DispId(4)][param: In, MarshalAs(UnmanagedType.BStr)] set; }

		[DispId(5)]
		string LicensePassword { [DispId(5)][return: MarshalAs(UnmanagedType.BStr)] get; [DispId(5)][param: In, MarshalAs(UnmanagedType.BStr)] set; }
	}

	/// <summary>
	/// DefaultMember Id makes the numeric Id the value a late-bound caller gets when it uses the
	/// document object without naming a member.
	/// </summary>
	[ComImport, Guid("C000200B-0000-4ae2-b6df-b9c873e9b78e"), InterfaceType(ComInterfaceType.InterfaceIsDual), DefaultMember("Id")]
	public interface IDocument
	{
		[DispId(0)]
		int Id { [DispId(0)] get; }

		[DispId(1)]
		string Title { [DispId(1)][return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1)][param: In, MarshalAs(UnmanagedType.BStr)] set; }

		[DispId(3)]
		IFields Sections { [DispId(3)][return: MarshalAs(UnmanagedType.Interface)] get; }

		[DispId(4)]
		IPages Pages { [DispId(4)][return: MarshalAs(UnmanagedType.Interface)] get; }

		/// <summary>
		/// WriteAccess defaults to true, so Open() with no argument asks for write access, and
		/// Close likewise defaults to saving, so a caller that must not save has to pass false
		/// explicitly.
		/// </summary>
		[DispId(11)]
		void Open([In] bool WriteAccess = true);

		[DispId(13)]
		void Close([In] bool SaveChanges = true);
	}

	[ComImport, Guid("C000200C-0000-4ae2-b6df-b9c873e9b78e"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IDocuments : IEnumerable
	{
		[DispId(1)][return: MarshalAs(UnmanagedType.Interface)]
		new IEnumerator GetEnumerator();

		/// <summary>
		/// This indexer fetches items by integer position at DispId 0, while FindById below looks a
		/// document up by its Id instead.
		/// </summary>
		[DispId(0), IndexerName("Element")]
		IDocument this[[In] int Index] { [DispId(0)][return: MarshalAs(UnmanagedType.Interface)] get; }

		[DispId(6)][return: MarshalAs(UnmanagedType.Interface)]
		IDocument FindById([In] int Id);
	}

	[ComImport, Guid("C0002004-0000-4ae2-b6df-b9c873e9b78e"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IDocumentDefinition
	{
		[DispId(18)]
		IDataSets DataSets { [DispId(18)][return: MarshalAs(UnmanagedType.Interface)] get; }
	}

	[ComImport, Guid("C00020CE-0000-4ae2-b6df-b9c873e9b78e"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IDataSetTableRecord
	{
		/// <summary>
		/// Records are indexed by field name rather than by position, and both the name and the
		/// value cross as BSTRs.
		/// </summary>
		[DispId(1), IndexerName("Field")]
		string this[[In, MarshalAs(UnmanagedType.BStr)] string Name] { [DispId(1)][return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1)][param: In, MarshalAs(UnmanagedType.BStr)] set; }
	}

	[ComImport, Guid("C00020CF-0000-4ae2-b6df-b9c873e9b78e"), InterfaceType(ComInterfaceType.InterfaceIsDual), DefaultMember("Element")]
	public interface IDataSetTableRecords : IEnumerable
	{
		[DispId(1)][return: MarshalAs(UnmanagedType.Interface)]
		new IEnumerator GetEnumerator();
	}
	#endregion

}
