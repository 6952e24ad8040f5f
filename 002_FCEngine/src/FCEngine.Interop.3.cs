/*
 * Declares managed views of COM interfaces, so .NET code can call into an unmanaged engine through
 * runtime callable wrappers. Every member is marked InternalCall, so each call goes straight to
 * the COM object. The collection interfaces pair an enumerator, an integer indexer, an Item method
 * and a Count with add and delete operations. The parameter interfaces expose get/set properties
 * and read-only references to nested parameter objects. No member sets PreserveSig, so a failing
 * HRESULT from the engine is thrown as a managed exception instead of being returned as a code.
 */
namespace FCEngine {

	/// <summary>
	/// The Guid is the interface identifier the runtime asks for when a COM object is cast to this
	/// type, so it must match what the engine's object answers to. TypeLibType(4288) is 0x10C0,
	/// which combines the flags FDual (64), FNonExtensible (128) and FDispatchable (4096). In a
	/// ComImport interface, declaration order sets the vtable slots, so inserting or reordering
	/// members here would shift every later call onto the wrong slot.
	/// </summary>
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.Guid("C000201D-0000-4AE2-B6DF-B9C873E9B78E")]
	[System.Runtime.InteropServices.TypeLibType(4288)]
	public interface IFieldValuesCollection : System.Collections.IEnumerable {
		/// <summary>
		/// Redeclares IEnumerable.GetEnumerator with new so that it can carry its own DispId and
		/// marshaling. The enumerator comes back across the boundary as a COM interface pointer,
		/// which is what a foreach over the collection walks.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		new System.Collections.IEnumerator GetEnumerator();
		/// <summary>
		/// IndexerName changes the indexer's compiled name from Item to Element. Without it, the
		/// indexer's default name would clash with the Item method declared below, and the
		/// interface would not compile. DispId(0) makes the indexer the default member for
		/// late-bound callers.
		/// </summary>
		[System.Runtime.CompilerServices.IndexerName("Element")]
		[System.Runtime.InteropServices.DispId(0)]
		IFieldValue this[[System.Runtime.InteropServices.In] int Index] {
			[System.Runtime.InteropServices.DispId(0)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}
		/// <summary>
		/// The value is passed as an interface pointer marked In, so the engine receives a
		/// reference to the caller's object rather than a marshaled copy of its contents.
		/// </summary>
		[System.Runtime.InteropServices.DispId(2)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void Add([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IFieldValue Value);
		/// <summary>
		/// Count has no setter, so the size can only be read here and cannot be assigned directly.
		/// </summary>
		[System.Runtime.InteropServices.DispId(3)]
		int Count {
			[System.Runtime.InteropServices.DispId(3)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
		}
		/// <summary>
		/// This is a method form of index access, alongside the indexer, with its own DispId(4). If
		/// the engine rejects an index, its failing HRESULT surfaces as an exception rather than as
		/// a null result.
		/// </summary>
		[System.Runtime.InteropServices.DispId(4)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		IFieldValue Item([System.Runtime.InteropServices.In] int Index);
		/// <summary>
		/// Removes one element chosen by its integer position.
		/// </summary>
		[System.Runtime.InteropServices.DispId(5)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void DeleteAt([System.Runtime.InteropServices.In] int Index);
		/// <summary>
		/// Removes every element in a single call, instead of a loop of DeleteAt calls driven by
		/// Count.
		/// </summary>
		[System.Runtime.InteropServices.DispId(6)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void DeleteAll();
		/// <summary>
		/// The source is another IFieldValuesCollection passed In, so it is only read across the
		/// call while this instance is the target.
		/// </summary>
		[System.Runtime.InteropServices.DispId(7)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void CopyFrom([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IFieldValuesCollection From);
	}

	/// <summary>
	/// TypeLibType(4480) is 0x1180: FNonExtensible (128), FOleAutomation (256) and FDispatchable
	/// (4096). Unlike the 4288 interfaces in this namespace, FDual is not set.
	/// </summary>
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.TypeLibType(4480)]
	[System.Runtime.InteropServices.Guid("C00020B1-0000-4AE2-B6DF-B9C873E9B78E")]
	public interface IFieldsExtractionTrainer {
		/// <summary>
		/// Train takes no arguments and returns nothing, so any input it uses must already be held
		/// by the COM object. Failure can only reach the caller as an exception raised from the
		/// HRESULT.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void Train();
	}

	/// <summary>
	/// A collection of batches addressed by a section definition plus an optional record. Unlike
	/// IFieldValuesCollection, only the indexer and Count carry DispIds here; the others rely on
	/// their position in the vtable.
	/// </summary>
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.TypeLibType(4480)]
	[System.Runtime.InteropServices.Guid("C00020B4-0000-4AE2-B6DF-B9C873E9B78E")]
	public interface IFieldsExtractionTrainingBatches : System.Collections.IEnumerable {
		/// <summary>
		/// Redeclared with new so the returned enumerator is marshaled as a COM interface pointer
		/// for foreach.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		new System.Collections.IEnumerator GetEnumerator();
		/// <summary>
		/// Renamed to Element for the same reason as in IFieldValuesCollection: the Item method
		/// below would otherwise collide with the indexer's default name.
		/// </summary>
		[System.Runtime.CompilerServices.IndexerName("Element")]
		[System.Runtime.InteropServices.DispId(0)]
		IFieldsExtractionTrainingBatch this[[System.Runtime.InteropServices.In] int Index] {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}
		/// <summary>
		/// Takes a section and an optional record and returns a batch object. Record defaults to
		/// null, so C# callers may pass only the section, and the engine then receives a null
		/// interface pointer for the record.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		IFieldsExtractionTrainingBatch AddNew([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ISectionDefinition Section, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IDataSetTableRecord Record = null);
		/// <summary>
		/// Count is read-only and has DispId 3 for late-bound access.
		/// </summary>
		[System.Runtime.InteropServices.DispId(3)]
		int Count {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
		}
		/// <summary>
		/// Index access in method form, with the same int argument as the indexer.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		IFieldsExtractionTrainingBatch Item([System.Runtime.InteropServices.In] int Index);
		/// <summary>
		/// Removes the batch at the given position.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void DeleteAt([System.Runtime.InteropServices.In] int Index);
		/// <summary>
		/// Clears all batches in one call.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void DeleteAll();
		/// <summary>
		/// Find takes the same section/record pair as AddNew, with the same null default. A lookup
		/// can therefore pass exactly the arguments used when the batch was added. Whether a miss
		/// yields null or an exception is decided by the engine.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		IFieldsExtractionTrainingBatch Find([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ISectionDefinition Section, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IDataSetTableRecord Record = null);
	}

	/// <summary>
	/// Export settings, flagged 4288 like the other dual interfaces here. The DispIds run 1 to 16
	/// in declaration order, and any new member has to go after JSONParams so existing vtable slots
	/// stay put.
	/// </summary>
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.TypeLibType(4288)]
	[System.Runtime.InteropServices.Guid("C000202A-0000-4AE2-B6DF-B9C873E9B78E")]
	public interface IFileExportParams {
		/// <summary>
		/// The getter and setter share DispId(1), which late binding treats as one property with a
		/// put and a get.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1)]
		FileExportFormatEnum FileFormat {
			[System.Runtime.InteropServices.DispId(1)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.InteropServices.DispId(1)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.In]
			set;
		}
		/// <summary>
		/// String properties are marshaled as BSTR. The setter passes a BSTR copy of the managed
		/// string, and the getter turns the returned BSTR into a new managed string and frees the
		/// BSTR. A null string crosses as a null BSTR.
		/// </summary>
		[System.Runtime.InteropServices.DispId(2)]
		string RootPath {
			[System.Runtime.InteropServices.DispId(2)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
			[System.Runtime.InteropServices.DispId(2)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.In]
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}
		/// <summary>
		/// With no MarshalAs, a bool on a COM interface member crosses as a VARIANT_BOOL, where
		/// true is -1 and false is 0.
		/// </summary>
		[System.Runtime.InteropServices.DispId(3)]
		bool CreateSeparateFilesForRepeatableItems {
			[System.Runtime.InteropServices.DispId(3)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.InteropServices.DispId(3)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.In]
			set;
		}
		/// <summary>
		/// Takes a FileOverwriteRuleEnum value; which values are accepted is checked by the engine,
		/// not by this declaration.
		/// </summary>
		[System.Runtime.InteropServices.DispId(4)]
		FileOverwriteRuleEnum FileOverwriteRule {
			[System.Runtime.InteropServices.DispId(4)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.InteropServices.DispId(4)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.In]
			set;
		}
		/// <summary>
		/// Marshaled as a VARIANT_BOOL, like the other bool properties here.
		/// </summary>
		[System.Runtime.InteropServices.DispId(5)]
		bool ExportFieldNames {
			[System.Runtime.InteropServices.DispId(5)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.InteropServices.DispId(5)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.In]
			set;
		}
		/// <summary>
		/// The separator is a whole BSTR rather than a single character, so multi-character
		/// separators fit the signature.
		/// </summary>
		[System.Runtime.InteropServices.DispId(6)]
		string ColumnSeparator {
			[System.Runtime.InteropServices.DispId(6)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
			[System.Runtime.InteropServices.DispId(6)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.In]
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}
		/// <summary>
		/// Same BSTR marshaling as ColumnSeparator; the signature places no limit on length.
		/// </summary>
		[System.Runtime.InteropServices.DispId(7)]
		string RowSeparator {
			[System.Runtime.InteropServices.DispId(7)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
			[System.Runtime.InteropServices.DispId(7)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.In]
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}
		/// <summary>
		/// A plain read/write flag with getter and setter under DispId 8.
		/// </summary>
		[System.Runtime.InteropServices.DispId(8)]
		bool ExportOriginalImages {
			[System.Runtime.InteropServices.DispId(8)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.InteropServices.DispId(8)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.In]
			set;
		}
		/// <summary>
		/// This getter-only property returns an interface to a nested parameter object. With no
		/// setter, the reference cannot be replaced, and any change has to go through that object's
		/// own members.
		/// </summary>
		[System.Runtime.InteropServices.DispId(9)]
		ITextExportParams TextParams {
			[System.Runtime.InteropServices.DispId(9)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}
		/// <summary>
		/// Getter-only nested parameters, like TextParams: read the reference and work through its
		/// members.
		/// </summary>
		[System.Runtime.InteropServices.DispId(10)]
		IExcelExportParams ExcelParams {
			[System.Runtime.InteropServices.DispId(10)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}
		/// <summary>
		/// Getter-only nested parameters with DispId 11; there is no way to assign a different
		/// object.
		/// </summary>
		[System.Runtime.InteropServices.DispId(11)]
		IDBFExportParams DBFParams {
			[System.Runtime.InteropServices.DispId(11)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}
		/// <summary>
		/// Getter-only nested parameters returned as an interface pointer.
		/// </summary>
		[System.Runtime.InteropServices.DispId(12)]
		IXMLExportParams XMLParams {
			[System.Runtime.InteropServices.DispId(12)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}
		/// <summary>
		/// Getter-only; unlike the sibling properties, its name ends in ExportParams rather than
		/// Params.
		/// </summary>
		[System.Runtime.InteropServices.DispId(13)]
		IImageExportParams ImageExportParams {
			[System.Runtime.InteropServices.DispId(13)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}
		/// <summary>
		/// Read/write BSTR, marshaled the same way as RootPath.
		/// </summary>
		[System.Runtime.InteropServices.DispId(14)]
		string FileNamePattern {
			[System.Runtime.InteropServices.DispId(14)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
			[System.Runtime.InteropServices.DispId(14)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.In]
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}
		/// <summary>
		/// A bool flag under DispId 15, crossing as a VARIANT_BOOL.
		/// </summary>
		[System.Runtime.InteropServices.DispId(15)]
		bool ExportData {
			[System.Runtime.InteropServices.DispId(15)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.InteropServices.DispId(15)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.In]
			set;
		}
		/// <summary>
		/// The last slot in this interface, with DispId 16. It follows ExportData rather than
		/// sitting with the other nested parameter getters, and moving it would change its vtable
		/// position.
		/// </summary>
		[System.Runtime.InteropServices.DispId(16)]
		IJSONExportParams JSONParams {
			[System.Runtime.InteropServices.DispId(16)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}
	}

	/// <summary>
	/// Settings with a transform type, a level count and a per-level coefficient reached through a
	/// named indexer.
	/// </summary>
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.TypeLibType(4288)]
	[System.Runtime.InteropServices.Guid("C000207D-0000-4AE2-B6DF-B9C873E9B78E")]
	public interface IFrequencyTransformParams {
		/// <summary>
		/// Both accessors share DispId(1) so late binding sees one property.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1)]
		FrequencyTransformTypeEnum Type {
			[System.Runtime.InteropServices.DispId(1)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.InteropServices.DispId(1)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.In]
			set;
		}
		/// <summary>
		/// A plain int with get and set; the declaration itself sets no range on it.
		/// </summary>
		[System.Runtime.InteropServices.DispId(2)]
		int NumberOfLevels {
			[System.Runtime.InteropServices.DispId(2)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.InteropServices.DispId(2)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.In]
			set;
		}
		/// <summary>
		/// There is no Item method here, so IndexerName only sets the compiled name to
		/// CoefficientAtLevel. The indexer uses DispId(3) rather than 0, so it is not the default
		/// member for late-bound callers.
		/// </summary>
		[System.Runtime.CompilerServices.IndexerName("CoefficientAtLevel")]
		[System.Runtime.InteropServices.DispId(3)]
		double this[[System.Runtime.InteropServices.In] int Level] {
			// Returns a double for the given level; out-of-range handling is left to the engine,
			// with any failing HRESULT thrown as an exception.
			[System.Runtime.InteropServices.DispId(3)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			// Writes the coefficient for one level at a time, with the level passed In.
			[System.Runtime.InteropServices.DispId(3)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.In]
			set;
		}
	}

	/// <summary>
	/// All languages are carried in one BSTR string rather than a collection, alongside a
	/// getter-only reference to barcode parameters.
	/// </summary>
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.TypeLibType(4288)]
	[System.Runtime.InteropServices.Guid("C00020B0-0000-4AE2-B6DF-B9C873E9B78E")]
	public interface IFullTextRecognitionParams {
		/// <summary>
		/// Read/write string marshaled as BSTR in both directions.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1)]
		string Languages {
			[System.Runtime.InteropServices.DispId(1)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
			[System.Runtime.InteropServices.DispId(1)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.In]
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}
		/// <summary>
		/// No setter, so the barcode parameter object can only be fetched and changed through its
		/// own members.
		/// </summary>
		[System.Runtime.InteropServices.DispId(2)]
		IBarcodeBaseRecognitionParams BarcodeBaseRecognitionParams {
			[System.Runtime.InteropServices.DispId(2)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}
	}

	/// <summary>
	/// An enumerable group of ILanguage objects. Elements are added and removed by object
	/// reference, while they are read by position.
	/// </summary>
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.Guid("C0002068-0000-4AE2-B6DF-B9C873E9B78E")]
	[System.Runtime.InteropServices.TypeLibType(4288)]
	public interface IGroupLanguage : System.Collections.IEnumerable {
		/// <summary>
		/// Redeclared with new so the enumerator is returned as a COM interface pointer.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		new System.Collections.IEnumerator GetEnumerator();
		/// <summary>
		/// Renamed to Element so it does not clash with the Item method below.
		/// </summary>
		[System.Runtime.CompilerServices.IndexerName("Element")]
		[System.Runtime.InteropServices.DispId(0)]
		ILanguage this[[System.Runtime.InteropServices.In] int Index] {
			[System.Runtime.InteropServices.DispId(0)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}
		/// <summary>
		/// Count here has DispId 2, unlike the collections above, where Count is 3.
		/// </summary>
		[System.Runtime.InteropServices.DispId(2)]
		int Count {
			[System.Runtime.InteropServices.DispId(2)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
		}
		/// <summary>
		/// Method form of index access with DispId 3.
		/// </summary>
		[System.Runtime.InteropServices.DispId(3)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		ILanguage Item([System.Runtime.InteropServices.In] int Index);
		/// <summary>
		/// Takes an ILanguage object, not a name or index, so the caller must already hold a
		/// language object to add.
		/// </summary>
		[System.Runtime.InteropServices.DispId(4)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void Add([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ILanguage Language);
		/// <summary>
		/// Removal identifies the language by its interface pointer rather than by position. This
		/// interface has no DeleteAt or DeleteAll.
		/// </summary>
		[System.Runtime.InteropServices.DispId(5)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void Delete([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ILanguage Language);
	}

	/// <summary>
	/// Exposes one symbol string that can be both read and set, plus a 64-bit Image value and two
	/// rectangles, all three read-only.
	/// </summary>
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.Guid("C0002052-0000-4AE2-B6DF-B9C873E9B78E")]
	[System.Runtime.InteropServices.TypeLibType(4288)]
	public interface IGroupVerificationObject {
		/// <summary>
		/// The only writable member of this interface, marshaled as BSTR.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1)]
		string Symbol {
			[System.Runtime.InteropServices.DispId(1)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
			[System.Runtime.InteropServices.DispId(1)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.In]
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}
		/// <summary>
		/// A getter-only long with no MarshalAs, so it crosses as a plain 64-bit integer.
		/// </summary>
		[System.Runtime.InteropServices.DispId(2)]
		long Image {
			[System.Runtime.InteropServices.DispId(2)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
		}
		/// <summary>
		/// Getter-only; it returns an IRectangle interface pointer under DispId 3.
		/// </summary>
		[System.Runtime.InteropServices.DispId(3)]
		IRectangle ObjectRect {
			[System.Runtime.InteropServices.DispId(3)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}
		/// <summary>
		/// A separate getter from ObjectRect with its own DispId, so a caller needing both
		/// rectangles must fetch each one.
		/// </summary>
		[System.Runtime.InteropServices.DispId(4)]
		IRectangle ObjectRectOnContextImage {
			[System.Runtime.InteropServices.DispId(4)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}
	}

}
