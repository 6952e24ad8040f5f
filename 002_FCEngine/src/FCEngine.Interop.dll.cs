namespace FCEngine
{
	using System;
	using System.Collections;
	using System.Reflection;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Interface definition for IDataSetTableColumns.
	/// </summary>
	/// <completionlist cref="FCEngine.IDataSetTableColumns"/>
	[ComImport]
	[Guid("C00020CD-0000-4AE2-B6DF-B9C873E9B78E")]
	[TypeLibType(4288)]
	public interface IDataSetTableColumns : IEnumerable
	{
		/// <summary>
		/// The enumerator is declared under DispId 1, not the usual COM enumerator id, so iteration
		/// goes through this exact slot in the interface's vtable order.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		[return: MarshalAs(UnmanagedType.Interface)]
		new IEnumerator GetEnumerator();
		
		/// <summary>
		/// The default indexer uses DispId 0, so late-bound callers reach it without naming a
		/// member. It returns the same element type as Item, which stays as a separate method for
		/// callers that cannot use indexers.
		/// </summary>
		[IndexerName("Element")]
		[DispId(0)]
		IDataSetTableColumn this[[In] int Index]
		{
			// All these members are InternalCall stubs with no managed body. The runtime forwards
			// each call to the COM object, so members must not be reordered, removed or inserted,
			// or calls land on the wrong vtable slot.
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
		/// Index is passed unchanged to the COM object, so its base and range checks are the
		/// engine's, not this interface's.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IDataSetTableColumn Item([In] int Index);
		
		/// <summary>
		/// The column's name and whether it belongs to the primary key are both fixed at creation,
		/// since no setter for either is declared here.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IDataSetTableColumn AddNew([In, MarshalAs(UnmanagedType.BStr)] string Name, [In] bool IsPrimary);
		
		/// <summary>
		/// The column to delete is passed as an interface pointer, not a name or index, so callers
		/// first obtain it through Item, Find or the indexer.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		void Delete([In, MarshalAs(UnmanagedType.Interface)] IDataSetTableColumn Column);
		
		/// <summary>
		/// Looks a column up by name. What comes back when no column matches is left to the engine.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(6)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IDataSetTableColumn Find([In, MarshalAs(UnmanagedType.BStr)] string Name);
	}
}namespace FCEngine
{
	using System;
	using System.Reflection;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Interface that represents a record type.
	/// </summary>
	[ComImport]
	[Guid("C00020CE-0000-4AE2-B6DF-B9C873E9B78E")]
	[TypeLibType(4288)]
	public interface IDataSetTableRecord
	{
		/// <summary>
		/// Gets or sets the value of the named field.
		/// </summary>
		/// <param name="Name">String value that indicates name of the field.</param>
		/// <completionlist cref="FCEngine.IDataSetTableRecord"/>
		[IndexerName("Field")]
		[DispId(1)]
		string this[[In, MarshalAs(UnmanagedType.BStr)] string Name]
		{
			// Field values cross the boundary as BSTRs, so every column value is read and written
			// as text whatever the column holds.
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}
	}
}namespace FCEngine
{
	using System;
	using System.Collections;
	using System.Reflection;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Interface for IDataSetTableRecords.
	/// </summary>
	/// <completionlist cref="FCEngine.IDataSetTableRecords"/>
	[ComImport]
	[Guid("C00020CF-0000-4AE2-B6DF-B9C873E9B78E")]
	[TypeLibType(4288)]
	public interface IDataSetTableRecords : IEnumerable
	{
		/// <summary>
		/// Retrieves an enumerator that iterates through records collection.
		/// </summary>
		/// <returns>
		///  Enumerator object.
		/// </returns>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		[return: MarshalAs(UnmanagedType.Interface)]
		new IEnumerator GetEnumerator();
		
		/// <summary>
		/// The default indexer at DispId 0 lets late-bound clients read a record by position; Item
		/// at DispId 3 returns the same type.
		/// </summary>
		[IndexerName("Element")]
		[DispId(0)]
		IDataSetTableRecord this[[In] int Index]
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(0)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		
		/// <summary>
		/// The count is read from the COM object on every access, so it reflects adds and deletes
		/// made since the last read.
		/// </summary>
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
		IDataSetTableRecord Item([In] int Index);
		
		/// <summary>
		/// Removes every record in one call rather than deleting them one by one through Delete or
		/// DeleteAt.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		void DeleteAll();
		
		/// <summary>
		/// Returns the new record so its fields can be filled through the Field indexer.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IDataSetTableRecord AddNew();
		
		/// <summary>
		/// Deletes by record reference, unlike DeleteAt, which deletes by position.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(6)]
		void Delete([In, MarshalAs(UnmanagedType.Interface)] IDataSetTableRecord Value);
		
		/// <summary>
		/// Positions after the deleted one may shift, so deleting several records by index is
		/// safest from the highest index down.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(7)]
		void DeleteAt([In] int Index);
		
		/// <summary>
		/// Commit takes a progress and event callback and returns the records that were rejected,
		/// so a failed record shows up in that returned collection rather than only as an
		/// exception. Inspect it after each commit.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(8)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IRejectedDataSetRecords Commit([In, MarshalAs(UnmanagedType.Interface)] IProcessingEvents Callback);
		
		/// <summary>
		/// The query string goes to the engine as it is, and the result has the same records
		/// interface, so lookups can be chained.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(9)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IDataSetTableRecords LookUp([In, MarshalAs(UnmanagedType.BStr)] string Query);
		
		/// <summary>
		/// Refreshes the records from the database, so edits that have not been committed may be
		/// replaced.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(10)]
		void UpdateFromDB();
	}
}namespace FCEngine
{
	using System;
	using System.Reflection;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Only exposes a read-only result flag, so its value is meaningful only after a denoise filter
	/// has run.
	/// </summary>
	[ComImport]
	[Guid("C000207E-0000-4AE2-B6DF-B9C873E9B78E")]
	[TypeLibType(4288)]
	public interface IDenoiseFilterParams
	{
		[DispId(1)]
		bool IsNoiseDetected
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1)]
			get;
		}
	}
}namespace FCEngine
{
	using System;
	using System.Reflection;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Interface that represents dictionary.
	/// </summary>
	[ComImport]
	[Guid("C0002069-0000-4AE2-B6DF-B9C873E9B78E")]
	[TypeLibType(4288)]
	public interface IDictionary
	{
		/// <summary>
		/// Dictionary name.
		/// </summary>
		/// <completionlist cref="FCEngine.IDictionary"/>
		[DispId(1)]
		string Name
		{
			// Name is read and written as a BSTR, like every string crossing this interface.
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}
		
		/// <summary>
		/// Adds new word to dictionary.
		/// </summary>
		/// <param name="Word">String containing single word.</param>
		/// <param name="Weight">Word weight.</param>
		/// <completionlist cref="FCEngine.IDictionary"/>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		void AddWord([In, MarshalAs(UnmanagedType.BStr)] string Word, [In] int Weight = 100);
		
		/// <summary>
		///  Adds multiple words/weights to dictionary.
		/// </summary>
		/// <param name="Words">String collection containing new words.</param>
		/// <param name="Weights">Collection of integers containing new words weights.</param>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		void AddWords([In, MarshalAs(UnmanagedType.Interface)] IStringsCollection Words, [In, MarshalAs(UnmanagedType.Interface)] IIntsCollection Weights = null);
		
		/// <summary>
		/// Deletes word from dictionary.
		/// </summary>
		/// <param name="Word">String containing single word.</param>
		/// <completionlist cref="FCEngine.IDictionary"/>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		void DeleteWord([In, MarshalAs(UnmanagedType.BStr)] string Word);
		
		/// <summary>
		/// Deletes the given words from dictionary.
		/// </summary>
		/// <param name="Words">String collection containing words to delete.</param>
		/// <completionlist cref="FCEngine.IDictionary"/>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		void DeleteWords([In, MarshalAs(UnmanagedType.Interface)] IStringsCollection Words);
		
		/// <summary>
		/// Removes all words from dictionary.
		/// </summary>
		/// <completionlist cref="FCEngine.IDictionary"/>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(6)]
		void DeleteAllWords();
		
		/// <summary>
		///  Returns count of the words in dictionary.
		/// </summary>
		[DispId(7)]
		int WordsCount
		{
			// Read-only, so the word count changes only through the add and delete methods.
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(7)]
			get;
		}
		
		/// <summary>
		///  Method returns enumeration interface that allows to walk through all words.
		/// </summary>
		/// <returns>
		///  Interface pointer that should be used to access words.
		/// </returns>
		/// <completionlist cref="FCEngine.IDictionary"/>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(8)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IEnumDictionaryWords EnumWords();
		
		/// <summary>
		///  Saves dictionary.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(9)]
		void Save();
	}
}namespace FCEngine
{
	using System;
	using System.Reflection;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Interface that represents a document.
	/// </summary>
	/// <completionlist cref="FCEngine.IDocument"/>
	[ComImport]
	[DefaultMember("Id")]
	[Guid("C000200B-0000-4AE2-B6DF-B9C873E9B78E")]
	[TypeLibType(4288)]
	public interface IDocument
	{
		/// <summary>
		/// Document Id.
		/// </summary>
		/// <completionlist cref="FCEngine.IDocument"/>
		[DispId(0)]
		int Id
		{
			// DispId 0 together with DefaultMember("Id") makes Id the value late-bound callers get
			// when they use the document object itself as a value.
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(0)]
			get;
		}
		
		/// <summary>
		/// Document title.
		/// </summary>
		/// <completionlist cref="FCEngine.IDocument"/>
		[DispId(1)]
		string Title
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}
		
		/// <summary>
		/// Batch object, that is associated with the document.
		/// </summary>
		/// <returns>
		///  <see cref="FCEngine.IBatch"/>
		/// </returns>
		/// <completionlist cref="FCEngine.IDocument"/>
		[DispId(2)]
		IBatch Batch
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(2)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		
		/// <summary>
		/// Document section collection.
		/// </summary>
		/// <returns>
		///  <see cref="FCEngine.IFields"/>
		/// </returns>
		/// <completionlist cref="FCEngine.IDocument"/>
		[DispId(3)]
		IFields Sections
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(3)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		
		/// <summary>
		/// Document page collection.
		/// </summary>
		/// <returns>
		///  <see cref="FCEngine.IPages"/>
		/// </returns>
		[DispId(4)]
		IPages Pages
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(4)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		
		/// <summary>
		/// Document definition.
		/// </summary>
		/// <returns>
		///  <see cref="FCEngine.IDocumentDefinition"/>
		/// </returns>
		[DispId(5)]
		IDocumentDefinition DocumentDefinition
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(5)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		
		/// <summary>
		/// Checks document rules.
		/// </summary>
		/// <param name="ModifiedField">Modified field.</param>
		/// <completionlist cref="FCEngine.IDocument"/>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(6)]
		void CheckRules([In, MarshalAs(UnmanagedType.Interface)] IField ModifiedField);
		
		/// <summary>
		/// Read-only flag reported by the engine; nothing on this interface sets it directly.
		/// </summary>
		[DispId(7)]
		bool IsVerified
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(7)]
			get;
		}
		
		/// <summary>
		/// Get document export flag.
		/// </summary>
		/// <completionlist cref="FCEngine.IDocument"/>
		[DispId(8)]
		bool IsExported
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(8)]
			get;
		}
		
		/// <summary>
		/// Rule error collection.
		/// </summary>
		/// <returns>
		///  <see cref="FCEngine.IRuleErrors"/>
		/// </returns>
		/// <completionlist cref="FCEngine.IDocument"/>
		[DispId(9)]
		IRuleErrors RuleErrors
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(9)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		
		/// <summary>
		/// Assembling error collection.
		/// </summary>
		/// <returns>
		///  <see cref="FCEngine.IAssemblingErrors"/>
		/// </returns>
		/// <completionlist cref="FCEngine.IDocument"/>
		[DispId(10)]
		IAssemblingErrors AssemblingErrors
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(10)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		
		/// <summary>
		///  Open document.
		/// </summary>
		/// <param name="WriteAccess">Flag that indicates whether to open the document with write access.</param>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(11)]
		void Open([In] bool WriteAccess = true);
		
		/// <summary>
		/// Save document.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(12)]
		void Save();
		
		/// <summary>
		///  Close document.
		/// </summary>
		/// <param name="SaveChanges">Flag that indicates whether to save changes when document being closed.</param>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(13)]
		void Close([In] bool SaveChanges = true);
		
		/// <summary>
		/// Lock state can only be read here; it is shaped by how the document was opened, for
		/// example with Open(WriteAccess).
		/// </summary>
		[DispId(14)]
		LockTypeEnum LockType
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(14)]
			get;
		}
		
		/// <summary>
		/// Runs recognition only on the blocks passed in, not on the whole document.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(15)]
		void RecognizeBlocks([In, MarshalAs(UnmanagedType.Interface)] IBlocksCollection Blocks);
		
		/// <summary>
		/// Lets callers test for rule errors without fetching the RuleErrors collection.
		/// </summary>
		[DispId(16)]
		bool HasRuleErrors
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(16)]
			get;
		}
		
		/// <summary>
		/// Free-text document comment, exchanged as a BSTR like Title.
		/// </summary>
		[DispId(17)]
		string Comment
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(17)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(17)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}
		
		/// <summary>
		/// Gives the same document through its batch item interface, so it can be treated like any
		/// other item in its batch.
		/// </summary>
		[DispId(18)]
		IBatchItem AsBatchItem
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(18)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		
		/// <summary>
		/// Applies image enhancement profile.
		/// </summary>
		/// <param name="Page">Page to apply profile to.</param>
		/// <param name="Profile">Image enhancement 'recipe'.</param>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(19)]
		void ApplyImageEnhancementProfile([In, MarshalAs(UnmanagedType.Interface)] IPage Page, [In, MarshalAs(UnmanagedType.Interface)] IImageEnhancementProfile Profile);
		
		/// <summary>
		///  Returns document registration parameters.
		/// </summary>
		[DispId(20)]
		IRegistrationParameters RegistrationParameters
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(20)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		
		/// <summary>
		/// Export the document to a file in XML format.
		/// </summary>
		/// <param name="FileName">Name of the exported file.</param>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(21)]
		void SaveToXML([In, MarshalAs(UnmanagedType.BStr)] string FileName);
		
		/// <summary>
		/// Writes the document to the given file. Unlike SaveToXML, no format is named here.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(22)]
		void SaveTo([In, MarshalAs(UnmanagedType.BStr)] string FileName);
		
		/// <summary>
		/// Gives the same document through its classification training interface.
		/// </summary>
		[DispId(23)]
		IClassificationTrainingDocument AsClassificationTrainingDocument
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(23)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		
		/// <summary>
		/// Finds Line Item Row regions that are positioned after end of the specified Block.
		/// </summary>
		/// <param name="block">Block, for which Line Item Row regions needs to be found.</param>
		/// <param name="useExistingRowRegions">
		/// true - Do use existing Line Item Rows that follow the specified block;
		/// false - Do not use existing Line Item Rows that follow the specified block, force to perform continuation of Line Items.
		/// </param>
		/// <completionlist cref="FCEngine.IDocument"/>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(24)]
		void ContinueLineItems([In, MarshalAs(UnmanagedType.Interface)] IBlock block, [In] bool useExistingRowRegions);
	}
}
